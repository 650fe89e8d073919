/*
 * Client-side proxy for a remote SOAP service, covering issue types, statuses, project roles and
 * their actors, the schemes tied to a role, projects, versions and comments. Each operation has up
 * to three entry points that share one path. A blocking method packs its arguments, in declared
 * order, into an object array and calls Invoke, which returns the reply values with the return
 * value at index zero. An Async pair calls InvokeAsync with a per-operation SendOrPostCallback
 * field created on first use, and a private On...Completed handler unpacks
 * InvokeCompletedEventArgs and raises the matching ...Completed event. The operation name string
 * links the async path to the blocking method's serialization attributes, so the two must stay in
 * step.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace eDocument.Server.Jira {
public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Starts the call without blocking, and the reply arrives later through
    /// getIssueTypesCompleted. A non-null userState marks this call among others still outstanding,
    /// and it can be passed to CancelAsync to abandon that call.
    /// </summary>
    public void getIssueTypesAsync(string in0, object userState) {
        // The callback field is built once and then reused by every later async call of this
        // operation, so repeated calls share one delegate and are told apart only by their
        // userState.
        if ((this.getIssueTypesOperationCompleted == null)) {
            this.getIssueTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueTypesOperationCompleted);
        }
        // InvokeAsync finds the operation by this name, so it must match the blocking method's
        // name exactly, and the array must list the arguments in the order that method declares
        // them. The callback is posted through the synchronization context that is current when
        // the call starts.
        this.InvokeAsync("getIssueTypes", new object[] {
                    in0}, this.getIssueTypesOperationCompleted, userState);
    }
    
    /// <summary>
    /// Runs once for each finished async call, whether it succeeded, failed or was cancelled, and
    /// arg is the InvokeCompletedEventArgs that InvokeAsync built for that call.
    /// </summary>
    private void OngetIssueTypesOperationCompleted(object arg) {
        // With no subscriber the outcome is dropped without notice, although the request has
        // already gone to the server.
        if ((this.getIssueTypesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, Error, Cancelled and UserState are copied into the operation's own event
            // args. When Error is set or Cancelled is true, Results holds no usable reply, so
            // handlers should check those two first.
            this.getIssueTypesCompleted(this, new getIssueTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Marks an RPC-style SOAP call with an empty SOAPAction header. The request and response
    /// elements are written and read in the namespaces named here, so changing either stops the
    /// proxy from matching the server's XML.
    /// </summary>
    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getStatusesReturn")]
    public RemoteStatus[] getStatuses(string in0) {
        // Invoke blocks until the reply arrives. A SOAP fault surfaces as a SoapException thrown
        // from here, and a transport failure as a WebException, instead of a returned value.
        object[] results = this.Invoke("getStatuses", new object[] {
                    in0});
        // Element 0 holds the value read from the getStatusesReturn element, as named by the
        // return attribute above. The cast throws InvalidCastException if that value is of another
        // type.
        return ((RemoteStatus[])(results[0]));
    }
    
    /// <summary>
    /// Passes null as userState, so completions of overlapping calls made through this overload
    /// cannot be told apart by their state.
    /// </summary>
    public void getStatusesAsync(string in0) {
        this.getStatusesAsync(in0, null);
    }
    
    public void getStatusesAsync(string in0, object userState) {
        if ((this.getStatusesOperationCompleted == null)) {
            // The delegate points at OngetStatusesOperationCompleted, which is the only place
            // getStatusesCompleted is raised for this operation.
            this.getStatusesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusesOperationCompleted);
        }
        // The name "getStatuses" makes InvokeAsync reuse the blocking method's RPC and
        // return-element attributes when it serializes in0 and reads the reply.
        this.InvokeAsync("getStatuses", new object[] {
                    in0}, this.getStatusesOperationCompleted, userState);
    }
    
    /// <summary>
    /// Receives the finished getStatuses call and forwards it as getStatusesEventArgs-style typed
    /// args, so subscribers get the status array through the event rather than a return value.
    /// </summary>
    private void OngetStatusesOperationCompleted(object arg) {
        if ((this.getStatusesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getStatusesCompleted(this, new getStatusesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getIssueTypesForProjectReturn")]
    public RemoteIssueType[] getIssueTypesForProject(string in0, string in1) {
        // Both strings go in their declared order. The RPC body is built by position from this
        // method's parameter list, so swapping in0 and in1 here would send each under the other's
        // parameter name.
        object[] results = this.Invoke("getIssueTypesForProject", new object[] {
                    in0,
                    in1});
        return ((RemoteIssueType[])(results[0]));
    }
    
    public void getIssueTypesForProjectAsync(string in0, string in1) {
        // Uses a null userState, like every two-argument Async overload in this proxy.
        this.getIssueTypesForProjectAsync(in0, in1, null);
    }
    
    public void getIssueTypesForProjectAsync(string in0, string in1, object userState) {
        // The lazy field check runs on every async call, but only the first call assigns the
        // delegate.
        if ((this.getIssueTypesForProjectOperationCompleted == null)) {
            this.getIssueTypesForProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueTypesForProjectOperationCompleted);
        }
        this.InvokeAsync("getIssueTypesForProject", new object[] {
                    in0,
                    in1}, this.getIssueTypesForProjectOperationCompleted, userState);
    }
    
    private void OngetIssueTypesForProjectOperationCompleted(object arg) {
        if ((this.getIssueTypesForProjectCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The typed args carry the deserialized RemoteIssueType array in Results for handlers
            // to read.
            this.getIssueTypesForProjectCompleted(this, new getIssueTypesForProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getProjectRolesReturn")]
    public RemoteProjectRole[] getProjectRoles(string in0) {
        // This call takes a single argument, so the reply lists roles without any project being
        // passed.
        object[] results = this.Invoke("getProjectRoles", new object[] {
                    in0});
        return ((RemoteProjectRole[])(results[0]));
    }
    
    public void getProjectRolesAsync(string in0) {
        this.getProjectRolesAsync(in0, null);
    }
    
    /// <summary>
    /// Several getProjectRoles calls may be in flight at once, each reporting back through the one
    /// shared callback field with its own userState.
    /// </summary>
    public void getProjectRolesAsync(string in0, object userState) {
        if ((this.getProjectRolesOperationCompleted == null)) {
            this.getProjectRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRolesOperationCompleted);
        }
        this.InvokeAsync("getProjectRoles", new object[] {
                    in0}, this.getProjectRolesOperationCompleted, userState);
    }
    
    private void OngetProjectRolesOperationCompleted(object arg) {
        if ((this.getProjectRolesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getProjectRolesCompleted(this, new getProjectRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getProjectRoleReturn")]
    public RemoteProjectRole getProjectRole(string in0, long in1) {
        // in1 is boxed as a long into the object array, so its full 64-bit value goes into the
        // request.
        object[] results = this.Invoke("getProjectRole", new object[] {
                    in0,
                    in1});
        // Returns a single role rather than an array, read from the getProjectRoleReturn element.
        return ((RemoteProjectRole)(results[0]));
    }
    
    public void getProjectRoleAsync(string in0, long in1) {
        this.getProjectRoleAsync(in0, in1, null);
    }
    
    /// <summary>
    /// The long argument travels through InvokeAsync boxed in the same way as on the blocking path.
    /// </summary>
    public void getProjectRoleAsync(string in0, long in1, object userState) {
        if ((this.getProjectRoleOperationCompleted == null)) {
            this.getProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRoleOperationCompleted);
        }
        this.InvokeAsync("getProjectRole", new object[] {
                    in0,
                    in1}, this.getProjectRoleOperationCompleted, userState);
    }
    
    private void OngetProjectRoleOperationCompleted(object arg) {
        if ((this.getProjectRoleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getProjectRoleCompleted(this, new getProjectRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getProjectRoleActorsReturn")]
    public RemoteProjectRoleActors getProjectRoleActors(string in0, RemoteProjectRole in1, RemoteProject in2) {
        // The role and project objects are serialized into the request body from their
        // serializable public members. Anything else they hold stays on the client.
        object[] results = this.Invoke("getProjectRoleActors", new object[] {
                    in0,
                    in1,
                    in2});
        // The reply is cast to RemoteProjectRoleActors, which is a different type from the
        // RemoteRoleActors returned by getDefaultRoleActors.
        return ((RemoteProjectRoleActors)(results[0]));
    }
    
    public void getProjectRoleActorsAsync(string in0, RemoteProjectRole in1, RemoteProject in2) {
        this.getProjectRoleActorsAsync(in0, in1, in2, null);
    }
    
    /// <summary>
    /// Takes the same role and project objects as the blocking call. They are serialized when
    /// InvokeAsync builds the request, so later changes to them should not be expected to reach the
    /// server.
    /// </summary>
    public void getProjectRoleActorsAsync(string in0, RemoteProjectRole in1, RemoteProject in2, object userState) {
        if ((this.getProjectRoleActorsOperationCompleted == null)) {
            this.getProjectRoleActorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRoleActorsOperationCompleted);
        }
        this.InvokeAsync("getProjectRoleActors", new object[] {
                    in0,
                    in1,
                    in2}, this.getProjectRoleActorsOperationCompleted, userState);
    }
    
    private void OngetProjectRoleActorsOperationCompleted(object arg) {
        if ((this.getProjectRoleActorsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getProjectRoleActorsCompleted(this, new getProjectRoleActorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getDefaultRoleActorsReturn")]
    public RemoteRoleActors getDefaultRoleActors(string in0, RemoteProjectRole in1) {
        // Unlike getProjectRoleActors, this call sends only the role and no project.
        object[] results = this.Invoke("getDefaultRoleActors", new object[] {
                    in0,
                    in1});
        // Casts to RemoteRoleActors, so a reply carrying a different actor type fails here with
        // InvalidCastException.
        return ((RemoteRoleActors)(results[0]));
    }
    
    public void getDefaultRoleActorsAsync(string in0, RemoteProjectRole in1) {
        this.getDefaultRoleActorsAsync(in0, in1, null);
    }
    
    public void getDefaultRoleActorsAsync(string in0, RemoteProjectRole in1, object userState) {
        if ((this.getDefaultRoleActorsOperationCompleted == null)) {
            this.getDefaultRoleActorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDefaultRoleActorsOperationCompleted);
        }
        this.InvokeAsync("getDefaultRoleActors", new object[] {
                    in0,
                    in1}, this.getDefaultRoleActorsOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards the finished call as getDefaultRoleActorsCompletedEventArgs with the deserialized
    /// actors in Results.
    /// </summary>
    private void OngetDefaultRoleActorsOperationCompleted(object arg) {
        if ((this.getDefaultRoleActorsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getDefaultRoleActorsCompleted(this, new getDefaultRoleActorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public void removeAllRoleActorsByNameAndType(string in0, string in1, string in2) {
        // The reply carries no value, so whatever Invoke returns is ignored, and success shows
        // only as the absence of an exception.
        this.Invoke("removeAllRoleActorsByNameAndType", new object[] {
                    in0,
                    in1,
                    in2});
    }
    
    /// <summary>
    /// Passes the three strings on unchanged with a null userState.
    /// </summary>
    public void removeAllRoleActorsByNameAndTypeAsync(string in0, string in1, string in2) {
        this.removeAllRoleActorsByNameAndTypeAsync(in0, in1, in2, null);
    }
    
    public void removeAllRoleActorsByNameAndTypeAsync(string in0, string in1, string in2, object userState) {
        if ((this.removeAllRoleActorsByNameAndTypeOperationCompleted == null)) {
            this.removeAllRoleActorsByNameAndTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveAllRoleActorsByNameAndTypeOperationCompleted);
        }
        // All three strings go in declared order, since the server binds them by their position in
        // the RPC body.
        this.InvokeAsync("removeAllRoleActorsByNameAndType", new object[] {
                    in0,
                    in1,
                    in2}, this.removeAllRoleActorsByNameAndTypeOperationCompleted, userState);
    }
    
    private void OnremoveAllRoleActorsByNameAndTypeOperationCompleted(object arg) {
        if ((this.removeAllRoleActorsByNameAndTypeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Void operations use the plain AsyncCompletedEventArgs, which carries only the error,
            // cancel flag and user state because there is no reply value to pass on.
            this.removeAllRoleActorsByNameAndTypeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public void deleteProjectRole(string in0, RemoteProjectRole in1, bool in2) {
        // The bool in2 is sent as an encoded boolean after the role object, and its order here
        // must match the method's parameters.
        this.Invoke("deleteProjectRole", new object[] {
                    in0,
                    in1,
                    in2});
    }
    
    public void deleteProjectRoleAsync(string in0, RemoteProjectRole in1, bool in2) {
        this.deleteProjectRoleAsync(in0, in1, in2, null);
    }
    
    /// <summary>
    /// On this async path a server fault does not throw. It arrives as Error in the
    /// AsyncCompletedEventArgs of deleteProjectRoleCompleted.
    /// </summary>
    public void deleteProjectRoleAsync(string in0, RemoteProjectRole in1, bool in2, object userState) {
        if ((this.deleteProjectRoleOperationCompleted == null)) {
            this.deleteProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectRoleOperationCompleted);
        }
        this.InvokeAsync("deleteProjectRole", new object[] {
                    in0,
                    in1,
                    in2}, this.deleteProjectRoleOperationCompleted, userState);
    }
    
    private void OndeleteProjectRoleOperationCompleted(object arg) {
        if ((this.deleteProjectRoleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.deleteProjectRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public void updateProjectRole(string in0, RemoteProjectRole in1) {
        // Sends the role object with its current member values, and nothing comes back, so the
        // caller's object is not refreshed from the server.
        this.Invoke("updateProjectRole", new object[] {
                    in0,
                    in1});
    }
    
    public void updateProjectRoleAsync(string in0, RemoteProjectRole in1) {
        this.updateProjectRoleAsync(in0, in1, null);
    }
    
    public void updateProjectRoleAsync(string in0, RemoteProjectRole in1, object userState) {
        if ((this.updateProjectRoleOperationCompleted == null)) {
            this.updateProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateProjectRoleOperationCompleted);
        }
        // The role is serialized when the request is built on this path as well.
        this.InvokeAsync("updateProjectRole", new object[] {
                    in0,
                    in1}, this.updateProjectRoleOperationCompleted, userState);
    }
    
    private void OnupdateProjectRoleOperationCompleted(object arg) {
        if ((this.updateProjectRoleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.updateProjectRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("createProjectRoleReturn")]
    public RemoteProjectRole createProjectRole(string in0, RemoteProjectRole in1) {
        // The role to create is sent as in1, and the server's version of it is read back from
        // createProjectRoleReturn.
        object[] results = this.Invoke("createProjectRole", new object[] {
                    in0,
                    in1});
        // The returned role is a new object deserialized from the reply, separate from the in1
        // argument. Anything the server assigns appears only in this returned object, not in in1.
        return ((RemoteProjectRole)(results[0]));
    }
    
    public void createProjectRoleAsync(string in0, RemoteProjectRole in1) {
        this.createProjectRoleAsync(in0, in1, null);
    }
    
    public void createProjectRoleAsync(string in0, RemoteProjectRole in1, object userState) {
        if ((this.createProjectRoleOperationCompleted == null)) {
            this.createProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProjectRoleOperationCompleted);
        }
        this.InvokeAsync("createProjectRole", new object[] {
                    in0,
                    in1}, this.createProjectRoleOperationCompleted, userState);
    }
    
    private void OncreateProjectRoleOperationCompleted(object arg) {
        if ((this.createProjectRoleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The created role reaches subscribers through Results in
            // createProjectRoleCompletedEventArgs.
            this.createProjectRoleCompleted(this, new createProjectRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("isProjectRoleNameUniqueReturn")]
    public bool isProjectRoleNameUnique(string in0, string in1) {
        // Both strings are sent in declared order, and the answer comes back in
        // isProjectRoleNameUniqueReturn.
        object[] results = this.Invoke("isProjectRoleNameUnique", new object[] {
                    in0,
                    in1});
        // Unboxing to bool means that a null element 0 throws NullReferenceException here rather
        // than yielding false.
        return ((bool)(results[0]));
    }
    
    public void isProjectRoleNameUniqueAsync(string in0, string in1) {
        this.isProjectRoleNameUniqueAsync(in0, in1, null);
    }
    
    public void isProjectRoleNameUniqueAsync(string in0, string in1, object userState) {
        if ((this.isProjectRoleNameUniqueOperationCompleted == null)) {
            this.isProjectRoleNameUniqueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisProjectRoleNameUniqueOperationCompleted);
        }
        this.InvokeAsync("isProjectRoleNameUnique", new object[] {
                    in0,
                    in1}, this.isProjectRoleNameUniqueOperationCompleted, userState);
    }
    
    private void OnisProjectRoleNameUniqueOperationCompleted(object arg) {
        if ((this.isProjectRoleNameUniqueCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Async subscribers get the same bool inside isProjectRoleNameUniqueCompletedEventArgs
            // and must check Error before reading it.
            this.isProjectRoleNameUniqueCompleted(this, new isProjectRoleNameUniqueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public void addActorsToProjectRole(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
        // The string array in1 is sent as a SOAP-encoded array together with the role, the project
        // and in4. All five values must stay in this order to match the declared parameters.
        this.Invoke("addActorsToProjectRole", new object[] {
                    in0,
                    in1,
                    in2,
                    in3,
                    in4});
    }
    
    public void addActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
        this.addActorsToProjectRoleAsync(in0, in1, in2, in3, in4, null);
    }
    
    /// <summary>
    /// The five arguments plus userState follow the same lazy-callback and InvokeAsync path as
    /// every other operation.
    /// </summary>
    public void addActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4, object userState) {
        if ((this.addActorsToProjectRoleOperationCompleted == null)) {
            this.addActorsToProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddActorsToProjectRoleOperationCompleted);
        }
        this.InvokeAsync("addActorsToProjectRole", new object[] {
                    in0,
                    in1,
                    in2,
                    in3,
                    in4}, this.addActorsToProjectRoleOperationCompleted, userState);
    }
    
    private void OnaddActorsToProjectRoleOperationCompleted(object arg) {
        if ((this.addActorsToProjectRoleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.addActorsToProjectRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public void removeActorsFromProjectRole(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
        // Same argument layout as addActorsToProjectRole, and only the operation name differs.
        // Keeping both lists aligned matters if either signature changes.
        this.Invoke("removeActorsFromProjectRole", new object[] {
                    in0,
                    in1,
                    in2,
                    in3,
                    in4});
    }
    
    public void removeActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
        this.removeActorsFromProjectRoleAsync(in0, in1, in2, in3, in4, null);
    }
    
    public void removeActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4, object userState) {
        if ((this.removeActorsFromProjectRoleOperationCompleted == null)) {
            this.removeActorsFromProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveActorsFromProjectRoleOperationCompleted);
        }
        // The array, role, project and in4 are passed to InvokeAsync in the same order as on the
        // blocking path.
        this.InvokeAsync("removeActorsFromProjectRole", new object[] {
                    in0,
                    in1,
                    in2,
                    in3,
                    in4}, this.removeActorsFromProjectRoleOperationCompleted, userState);
    }
    
    private void OnremoveActorsFromProjectRoleOperationCompleted(object arg) {
        if ((this.removeActorsFromProjectRoleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // No value comes back, so subscribers learn of success only when Error is null and
            // Cancelled is false.
            this.removeActorsFromProjectRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public void addDefaultActorsToProjectRole(string in0, string[] in1, RemoteProjectRole in2, string in3) {
        // Takes four arguments with no project object, and the string array is still in1 and the
        // extra string is now in3.
        this.Invoke("addDefaultActorsToProjectRole", new object[] {
                    in0,
                    in1,
                    in2,
                    in3});
    }
    
    public void addDefaultActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3) {
        this.addDefaultActorsToProjectRoleAsync(in0, in1, in2, in3, null);
    }
    
    /// <summary>
    /// Follows the same pattern as the blocking call, with the outcome reported through
    /// addDefaultActorsToProjectRoleCompleted.
    /// </summary>
    public void addDefaultActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3, object userState) {
        if ((this.addDefaultActorsToProjectRoleOperationCompleted == null)) {
            this.addDefaultActorsToProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddDefaultActorsToProjectRoleOperationCompleted);
        }
        this.InvokeAsync("addDefaultActorsToProjectRole", new object[] {
                    in0,
                    in1,
                    in2,
                    in3}, this.addDefaultActorsToProjectRoleOperationCompleted, userState);
    }
    
    private void OnaddDefaultActorsToProjectRoleOperationCompleted(object arg) {
        if ((this.addDefaultActorsToProjectRoleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.addDefaultActorsToProjectRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public void removeDefaultActorsFromProjectRole(string in0, string[] in1, RemoteProjectRole in2, string in3) {
        // Mirrors addDefaultActorsToProjectRole argument for argument, and only the operation name
        // tells the server which action to take.
        this.Invoke("removeDefaultActorsFromProjectRole", new object[] {
                    in0,
                    in1,
                    in2,
                    in3});
    }
    
    public void removeDefaultActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3) {
        this.removeDefaultActorsFromProjectRoleAsync(in0, in1, in2, in3, null);
    }
    
    public void removeDefaultActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3, object userState) {
        if ((this.removeDefaultActorsFromProjectRoleOperationCompleted == null)) {
            this.removeDefaultActorsFromProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDefaultActorsFromProjectRoleOperationCompleted);
        }
        // The four arguments keep their declared order when they are passed to InvokeAsync.
        this.InvokeAsync("removeDefaultActorsFromProjectRole", new object[] {
                    in0,
                    in1,
                    in2,
                    in3}, this.removeDefaultActorsFromProjectRoleOperationCompleted, userState);
    }
    
    private void OnremoveDefaultActorsFromProjectRoleOperationCompleted(object arg) {
        if ((this.removeDefaultActorsFromProjectRoleCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.removeDefaultActorsFromProjectRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getAssociatedNotificationSchemesReturn")]
    public RemoteScheme[] getAssociatedNotificationSchemes(string in0, RemoteProjectRole in1) {
        // Sends the role object and reads back an array of RemoteScheme from
        // getAssociatedNotificationSchemesReturn.
        object[] results = this.Invoke("getAssociatedNotificationSchemes", new object[] {
                    in0,
                    in1});
        return ((RemoteScheme[])(results[0]));
    }
    
    public void getAssociatedNotificationSchemesAsync(string in0, RemoteProjectRole in1) {
        this.getAssociatedNotificationSchemesAsync(in0, in1, null);
    }
    
    public void getAssociatedNotificationSchemesAsync(string in0, RemoteProjectRole in1, object userState) {
        if ((this.getAssociatedNotificationSchemesOperationCompleted == null)) {
            this.getAssociatedNotificationSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAssociatedNotificationSchemesOperationCompleted);
        }
        this.InvokeAsync("getAssociatedNotificationSchemes", new object[] {
                    in0,
                    in1}, this.getAssociatedNotificationSchemesOperationCompleted, userState);
    }
    
    /// <summary>
    /// The scheme array reaches subscribers through Results in
    /// getAssociatedNotificationSchemesCompletedEventArgs.
    /// </summary>
    private void OngetAssociatedNotificationSchemesOperationCompleted(object arg) {
        if ((this.getAssociatedNotificationSchemesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getAssociatedNotificationSchemesCompleted(this, new getAssociatedNotificationSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getAssociatedPermissionSchemesReturn")]
    public RemoteScheme[] getAssociatedPermissionSchemes(string in0, RemoteProjectRole in1) {
        // Same argument and return shape as getAssociatedNotificationSchemes. The operation name
        // alone decides which kind of scheme the server returns.
        object[] results = this.Invoke("getAssociatedPermissionSchemes", new object[] {
                    in0,
                    in1});
        return ((RemoteScheme[])(results[0]));
    }
    
    public void getAssociatedPermissionSchemesAsync(string in0, RemoteProjectRole in1) {
        this.getAssociatedPermissionSchemesAsync(in0, in1, null);
    }
    
    public void getAssociatedPermissionSchemesAsync(string in0, RemoteProjectRole in1, object userState) {
        if ((this.getAssociatedPermissionSchemesOperationCompleted == null)) {
            this.getAssociatedPermissionSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAssociatedPermissionSchemesOperationCompleted);
        }
        // The operation name here must stay in step with the blocking method's name, or
        // InvokeAsync cannot find the method's serialization attributes.
        this.InvokeAsync("getAssociatedPermissionSchemes", new object[] {
                    in0,
                    in1}, this.getAssociatedPermissionSchemesOperationCompleted, userState);
    }
    
    private void OngetAssociatedPermissionSchemesOperationCompleted(object arg) {
        if ((this.getAssociatedPermissionSchemesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getAssociatedPermissionSchemesCompleted(this, new getAssociatedPermissionSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public void deleteProject(string in0, string in1) {
        // Both strings are sent in declared order, and nothing comes back, so success is only the
        // absence of an exception.
        this.Invoke("deleteProject", new object[] {
                    in0,
                    in1});
    }
    
    public void deleteProjectAsync(string in0, string in1) {
        this.deleteProjectAsync(in0, in1, null);
    }
    
    public void deleteProjectAsync(string in0, string in1, object userState) {
        if ((this.deleteProjectOperationCompleted == null)) {
            this.deleteProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectOperationCompleted);
        }
        this.InvokeAsync("deleteProject", new object[] {
                    in0,
                    in1}, this.deleteProjectOperationCompleted, userState);
    }
    
    private void OndeleteProjectOperationCompleted(object arg) {
        if ((this.deleteProjectCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Reports the outcome through plain AsyncCompletedEventArgs because the operation
            // returns no value.
            this.deleteProjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getProjectByIdReturn")]
    public RemoteProject getProjectById(string in0, long in1) {
        // in1 is boxed as a long, the same way getProjectRole passes its numeric argument.
        object[] results = this.Invoke("getProjectById", new object[] {
                    in0,
                    in1});
        // Returns a single project read from the getProjectByIdReturn element.
        return ((RemoteProject)(results[0]));
    }
    
    public void getProjectByIdAsync(string in0, long in1) {
        this.getProjectByIdAsync(in0, in1, null);
    }
    
    public void getProjectByIdAsync(string in0, long in1, object userState) {
        if ((this.getProjectByIdOperationCompleted == null)) {
            this.getProjectByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectByIdOperationCompleted);
        }
        this.InvokeAsync("getProjectById", new object[] {
                    in0,
                    in1}, this.getProjectByIdOperationCompleted, userState);
    }
    
    private void OngetProjectByIdOperationCompleted(object arg) {
        if ((this.getProjectByIdCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getProjectByIdCompleted(this, new getProjectByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getVersionsReturn")]
    public RemoteVersion[] getVersions(string in0, string in1) {
        // Sends two strings in declared order and reads the RemoteVersion array from
        // getVersionsReturn.
        object[] results = this.Invoke("getVersions", new object[] {
                    in0,
                    in1});
        return ((RemoteVersion[])(results[0]));
    }
    
    public void getVersionsAsync(string in0, string in1) {
        this.getVersionsAsync(in0, in1, null);
    }
    
    public void getVersionsAsync(string in0, string in1, object userState) {
        if ((this.getVersionsOperationCompleted == null)) {
            this.getVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVersionsOperationCompleted);
        }
        this.InvokeAsync("getVersions", new object[] {
                    in0,
                    in1}, this.getVersionsOperationCompleted, userState);
    }
    
    private void OngetVersionsOperationCompleted(object arg) {
        if ((this.getVersionsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Subscribers get the version array through Results in getVersionsCompletedEventArgs.
            this.getVersionsCompleted(this, new getVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    [return: System.Xml.Serialization.SoapElementAttribute("getCommentsReturn")]
    public RemoteComment[] getComments(string in0, string in1) {
        // Invoke blocks until the comment array arrives, or throws on a fault or transport
        // failure.
        object[] results = this.Invoke("getComments", new object[] {
                    in0,
                    in1});
        // Element 0 is cast to RemoteComment[], so a reply of any other type throws
        // InvalidCastException here.
        return ((RemoteComment[])(results[0]));
    }
    
    /// <summary>
    /// Starts getComments without a user state and hands off to the overload that also takes
    /// userState.
    /// </summary>
    public void getCommentsAsync(string in0, string in1) {
        this.getCommentsAsync(in0, in1, null);
    }
}
}
