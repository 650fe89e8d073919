// Types of the JIRA SOAP client (JiraSoapServiceService) that the generated proxy files name and do not hold:
// the completion delegates and event arguments of its operations, and the data types it exchanges,
// with the fields that eDocument.Server.BLL.AbstractionLayer.JiraAppender sets and reads.
namespace eDocument.Server.Jira {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class AbstractRemoteEntity {
        /// <summary>
        /// Common id of the types that derive from this class. RemoteIssue and RemoteComponent
        /// inherit it, so their ids are serialized under this one member name. The class is in the
        /// same SOAP namespace as its subtypes.
        /// </summary>
        public string id;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteIssue : AbstractRemoteEntity {
        /// <summary>
        /// Issue data is held in public fields, not properties. The SOAP serializer binds each one
        /// by its member name, so renaming a field changes the element that is written and the
        /// incoming element it binds to.
        /// </summary>
        public string assignee;
        /// <summary>
        /// Each entry is a RemoteComponent, which carries only a name and the inherited id. Nothing
        /// here requires the array to be non-null or non-empty.
        /// </summary>
        public RemoteComponent[] components;
        /// <summary>
        /// IsNullable makes a null due date serialize as an explicitly nil element instead of being
        /// left out, so the element is present even when it has no value.
        /// </summary>
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> duedate;
        /// <summary>
        /// Custom field entries. Each entry keeps its values as a string array, so a field with one
        /// value still needs a one-element array.
        /// </summary>
        public RemoteCustomFieldValue[] customFieldValues;
        /// <summary>
        /// Free text for the issue. Nothing on this type checks its length or content.
        /// </summary>
        public string description;
        /// <summary>
        /// A plain string beside description. No format is imposed on this side.
        /// </summary>
        public string environment;
        /// <summary>
        /// Separate from the id inherited from AbstractRemoteEntity. Nothing in this class ties the
        /// two together or checks either one's format.
        /// </summary>
        public string key;
        /// <summary>
        /// The project is named by a string here, not by a RemoteProject. That type appears in this
        /// file only as the result of createProjectFromObject.
        /// </summary>
        public string project;
        /// <summary>
        /// A single-line text field by name only. Any string, including null, can be stored.
        /// </summary>
        public string summary;
        /// <summary>
        /// The issue type as a string. No list of allowed types is checked before sending.
        /// </summary>
        public string type;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteComponent : AbstractRemoteEntity {
        /// <summary>
        /// The only member a component adds to the inherited id.
        /// </summary>
        public string name;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteCustomFieldValue {
        /// <summary>
        /// This type does not derive from AbstractRemoteEntity, so it has no id of its own. The
        /// custom field it belongs to is named by this string instead.
        /// </summary>
        public string customfieldId;
        /// <summary>
        /// A second string next to customfieldId. Nothing here requires either one to be set or
        /// relates them to each other.
        /// </summary>
        public string key;
        /// <summary>
        /// Always an array, even for a single value. A one-value field needs new string[] { v }.
        /// </summary>
        public string[] values;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteFieldValue {
        /// <summary>
        /// Declared on this type itself, because RemoteFieldValue does not inherit from
        /// AbstractRemoteEntity. It shares that base field's name but is a separate member.
        /// </summary>
        public string id;
        /// <summary>
        /// Values for the field named by id. As with RemoteCustomFieldValue, a single value still
        /// goes into an array.
        /// </summary>
        public string[] values;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteComment {
        /// <summary>
        /// The only field a comment has here, so a RemoteComment sent from this side carries
        /// nothing but its text.
        /// </summary>
        public string body;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteAttachment {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteConfiguration {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteField {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteFilter {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteGroup {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemotePermissionMapping {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteProject {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteRoleActor {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteServerInfo {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteUser {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteVersion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteWorklog {
    }

    /// <summary>
    /// Handler signature for the completion of addAttachmentsToIssue. The args it receives expose a
    /// bool Result, which is read from the first slot of the call's result array.
    /// </summary>
    public delegate void addAttachmentsToIssueCompletedEventHandler(object sender, addAttachmentsToIssueCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addAttachmentsToIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The return values of the call, exactly as given to the constructor. Result reads only
        /// index 0.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly can build these args. Exception, cancellation
        /// flag and user state go to AsyncCompletedEventArgs, which exposes them as Error,
        /// Cancelled and UserState.
        /// </summary>
        internal addAttachmentsToIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Keeps the array reference that was passed in without copying it. Any later write to
            // that array shows through Result.
            this.results = results;
        }

        /// <summary>
        /// Every read rechecks the outcome, so Result never hands back a value from a failed or
        /// cancelled call. The class carries DebuggerStepThrough, so the debugger steps over this
        /// getter.
        /// </summary>
        public bool Result {
            get {
                // Throws before looking at the results. It raises InvalidOperationException when
                // Cancelled is true and TargetInvocationException wrapping Error when Error is
                // set. A handler should check both, or catch, before reading Result.
                this.RaiseExceptionIfNecessary();
                // Unboxing to bool: a null in slot 0 throws NullReferenceException, and a boxed
                // value of any other type throws InvalidCastException. A null or empty results
                // array also fails here.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for addBase64EncodedAttachmentsToIssue. Its args have the same shape as
    /// addAttachmentsToIssueCompletedEventArgs and differ only in their type name.
    /// </summary>
    public delegate void addBase64EncodedAttachmentsToIssueCompletedEventHandler(object sender, addBase64EncodedAttachmentsToIssueCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addBase64EncodedAttachmentsToIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the call's return values. Slot 0 is the only one used.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The base class stores the error, cancellation flag and user state, and this class keeps
        /// only the results.
        /// </summary>
        internal addBase64EncodedAttachmentsToIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Reference assignment: the args and the sender share one array.
            this.results = results;
        }

        /// <summary>
        /// Read this only after checking Error and Cancelled; otherwise the guard below throws.
        /// </summary>
        public bool Result {
            get {
                // Must run before the cast. Without it, a failed call would hand back whatever
                // sits in slot 0, or fail with an unrelated exception.
                this.RaiseExceptionIfNecessary();
                // A bool result cannot be null. A missing value shows up as an exception here, not
                // as false.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// addComment returns nothing, so its handler gets plain AsyncCompletedEventArgs. Success means
    /// Error is null and Cancelled is false.
    /// </summary>
    public delegate void addCommentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// No result type: the outcome of addUserToGroup is known only from Error and Cancelled.
    /// </summary>
    public delegate void addUserToGroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Completion handler for addVersion. Its result is a RemoteVersion.
    /// </summary>
    public delegate void addVersionCompletedEventHandler(object sender, addVersionCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 holds the RemoteVersion, or null.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The results array comes in first, and the remaining arguments are passed straight to the
        /// base constructor.
        /// </summary>
        internal addVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stored without a copy.
            this.results = results;
        }

        /// <summary>
        /// A reference-type result: unlike the bool results above, a null in slot 0 comes back as
        /// null without an exception.
        /// </summary>
        public RemoteVersion Result {
            get {
                // Throws if the call failed or was cancelled, so a null Result means the call
                // completed but returned no version.
                this.RaiseExceptionIfNecessary();
                // The cast throws InvalidCastException if slot 0 holds an object that is not a
                // RemoteVersion.
                return ((RemoteVersion)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// First of three worklog-adding completions. All three return RemoteWorklog, and their args
    /// classes are built the same way.
    /// </summary>
    public delegate void addWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler(object sender, addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Results of addWorklogAndAutoAdjustRemainingEstimate. Only index 0 is read.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Only code in this assembly can construct it.
        /// </summary>
        internal addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Keeps the caller's array itself.
            this.results = results;
        }

        /// <summary>
        /// A null slot gives a null worklog. Failure and cancellation are reported by the guard,
        /// not by null.
        /// </summary>
        public RemoteWorklog Result {
            get {
                // Rethrows the stored Error wrapped in TargetInvocationException; the original
                // exception is its InnerException.
                this.RaiseExceptionIfNecessary();
                // Cast of the first result. Any extra slots in the array are ignored.
                return ((RemoteWorklog)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Second worklog-adding completion. The Retain variant differs from the other two only in its
    /// handler and args type names.
    /// </summary>
    public delegate void addWorklogAndRetainRemainingEstimateCompletedEventHandler(object sender, addWorklogAndRetainRemainingEstimateCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addWorklogAndRetainRemainingEstimateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return values of addWorklogAndRetainRemainingEstimate.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Forwards exception, cancelled and userState unchanged to AsyncCompletedEventArgs.
        /// </summary>
        internal addWorklogAndRetainRemainingEstimateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy; the array is shared.
            this.results = results;
        }

        /// <summary>
        /// Same contract as the other worklog results: null passes through, while failure throws.
        /// </summary>
        public RemoteWorklog Result {
            get {
                // Cancellation takes precedence here: a cancelled call throws
                // InvalidOperationException even if the array holds a value.
                this.RaiseExceptionIfNecessary();
                // Reads index 0 as RemoteWorklog.
                return ((RemoteWorklog)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Third worklog-adding completion, for addWorklogWithNewRemainingEstimate.
    /// </summary>
    public delegate void addWorklogWithNewRemainingEstimateCompletedEventHandler(object sender, addWorklogWithNewRemainingEstimateCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addWorklogWithNewRemainingEstimateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result slots for this call.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor, same shape as the other args classes.
        /// </summary>
        internal addWorklogWithNewRemainingEstimateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the reference.
            this.results = results;
        }

        /// <summary>
        /// Gives back the worklog from slot 0 once the call is known to have succeeded.
        /// </summary>
        public RemoteWorklog Result {
            get {
                // Guard against reading results of a failed or cancelled call.
                this.RaiseExceptionIfNecessary();
                // A reference cast, so a null slot yields null.
                return ((RemoteWorklog)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for createGroup, whose result is a RemoteGroup.
    /// </summary>
    public delegate void createGroupCompletedEventHandler(object sender, createGroupCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class createGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the created group at index 0.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Only code in this assembly builds these args.
        /// </summary>
        internal createGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Array kept by reference.
            this.results = results;
        }

        /// <summary>
        /// getGroup and updateGroup expose the same RemoteGroup Result through their own args
        /// types.
        /// </summary>
        public RemoteGroup Result {
            get {
                // Throws when the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                // Null comes back as null, and a non-group object throws InvalidCastException.
                return ((RemoteGroup)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for createIssue. Its Result is the issue read back from the response.
    /// </summary>
    public delegate void createIssueCompletedEventHandler(object sender, createIssueCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class createIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 carries the deserialized RemoteIssue.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Exception, cancellation and state go to the base class.
        /// </summary>
        internal createIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No defensive copy.
            this.results = results;
        }

        /// <summary>
        /// The RemoteIssue in slot 0, which the constructor received from its caller. Its id and
        /// key are whatever that object holds, and nothing here fills them in.
        /// </summary>
        public RemoteIssue Result {
            get {
                // A failed create throws here, so code that reads Result without checking Error
                // fails at this line.
                this.RaiseExceptionIfNecessary();
                // Reference cast of the first result.
                return ((RemoteIssue)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for createIssueWithParent, with the same RemoteIssue result as
    /// createIssue.
    /// </summary>
    public delegate void createIssueWithParentCompletedEventHandler(object sender, createIssueWithParentCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class createIssueWithParentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return values of the call.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same constructor shape as every args class in this file.
        /// </summary>
        internal createIssueWithParentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Kept as given.
            this.results = results;
        }

        /// <summary>
        /// The issue read back from the response, or null if slot 0 is null.
        /// </summary>
        public RemoteIssue Result {
            get {
                // Throws on error or cancellation before the cast.
                this.RaiseExceptionIfNecessary();
                // Index 0 as RemoteIssue.
                return ((RemoteIssue)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for createIssueWithParentWithSecurityLevel, again returning a
    /// RemoteIssue.
    /// </summary>
    public delegate void createIssueWithParentWithSecurityLevelCompletedEventHandler(object sender, createIssueWithParentWithSecurityLevelCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class createIssueWithParentWithSecurityLevelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Results array for this call.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal createIssueWithParentWithSecurityLevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the array reference.
            this.results = results;
        }

        /// <summary>
        /// Same result type and checks as the other create-issue args.
        /// </summary>
        public RemoteIssue Result {
            get {
                // Must run first, or a failed call would fall through to the cast.
                this.RaiseExceptionIfNecessary();
                // Reads slot 0.
                return ((RemoteIssue)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for createIssueWithSecurityLevel.
    /// </summary>
    public delegate void createIssueWithSecurityLevelCompletedEventHandler(object sender, createIssueWithSecurityLevelCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class createIssueWithSecurityLevelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the returned issue.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Passes the outcome flags to the base class.
        /// </summary>
        internal createIssueWithSecurityLevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Shares the caller's array.
            this.results = results;
        }

        /// <summary>
        /// RemoteIssue from index 0, read after the outcome check.
        /// </summary>
        public RemoteIssue Result {
            get {
                // Throws rather than return a partial result.
                this.RaiseExceptionIfNecessary();
                // A null slot gives null.
                return ((RemoteIssue)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for createProjectFromObject. This is the only place in the file where
    /// RemoteProject appears as a result.
    /// </summary>
    public delegate void createProjectFromObjectCompletedEventHandler(object sender, createProjectFromObjectCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class createProjectFromObjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The created project sits at index 0.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Only code in this assembly constructs it.
        /// </summary>
        internal createProjectFromObjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Kept by reference.
            this.results = results;
        }

        /// <summary>
        /// Returns the project once the guard has passed.
        /// </summary>
        public RemoteProject Result {
            get {
                // Throws for a failed or cancelled call.
                this.RaiseExceptionIfNecessary();
                // Cast to RemoteProject; a null slot gives null.
                return ((RemoteProject)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// deleteGroup returns nothing, so its handler gets the base args and checks Error and
    /// Cancelled.
    /// </summary>
    public delegate void deleteGroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// No result type; completion of deletePermissionScheme is signalled only through the base
    /// args.
    /// </summary>
    public delegate void deletePermissionSchemeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// deleteUser: success means Error is null and Cancelled is false.
    /// </summary>
    public delegate void deleteUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Result-less completion for deleteWorklogAndAutoAdjustRemainingEstimate.
    /// </summary>
    public delegate void deleteWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Result-less completion for deleteWorklogAndRetainRemainingEstimate.
    /// </summary>
    public delegate void deleteWorklogAndRetainRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Result-less completion for deleteWorklogWithNewRemainingEstimate. All three delete variants
    /// share this signature shape.
    /// </summary>
    public delegate void deleteWorklogWithNewRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Completion handler for editComment, whose Result is a RemoteComment.
    /// </summary>
    public delegate void editCommentCompletedEventHandler(object sender, editCommentCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class editCommentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return values of editComment.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Stores results and forwards the rest.
        /// </summary>
        internal editCommentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy is made.
            this.results = results;
        }

        /// <summary>
        /// The comment from slot 0. Given RemoteComment's single field, it carries only a body.
        /// </summary>
        public RemoteComment Result {
            get {
                // Throws on failure or cancellation.
                this.RaiseExceptionIfNecessary();
                // Reference cast; null passes through.
                return ((RemoteComment)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getAttachmentsFromIssue, whose result is an array.
    /// </summary>
    public delegate void getAttachmentsFromIssueCompletedEventHandler(object sender, getAttachmentsFromIssueCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAttachmentsFromIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 holds the RemoteAttachment array itself, not its elements.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getAttachmentsFromIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Array kept by reference.
            this.results = results;
        }

        /// <summary>
        /// The attachment array from slot 0, or null if that slot is null. A handler iterating it
        /// should check for null.
        /// </summary>
        public RemoteAttachment[] Result {
            get {
                // Guard before reading.
                this.RaiseExceptionIfNecessary();
                // Casts slot 0 to RemoteAttachment[]; an array of any other element type throws
                // InvalidCastException.
                return ((RemoteAttachment[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getComment.
    /// </summary>
    public delegate void getCommentCompletedEventHandler(object sender, getCommentCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getCommentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the fetched comment.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same constructor pattern.
        /// </summary>
        internal getCommentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Shared array.
            this.results = results;
        }

        /// <summary>
        /// RemoteComment, or null.
        /// </summary>
        public RemoteComment Result {
            get {
                // Throws for a failed or cancelled fetch.
                this.RaiseExceptionIfNecessary();
                // Reads index 0.
                return ((RemoteComment)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getComponents. Each element carries a name and an inherited id.
    /// </summary>
    public delegate void getComponentsCompletedEventHandler(object sender, getComponentsCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getComponentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 is a RemoteComponent array.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getComponentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stored as given.
            this.results = results;
        }

        /// <summary>
        /// A null slot gives a null array.
        /// </summary>
        public RemoteComponent[] Result {
            get {
                // Outcome check first.
                this.RaiseExceptionIfNecessary();
                // Array cast of slot 0.
                return ((RemoteComponent[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getConfiguration.
    /// </summary>
    public delegate void getConfigurationCompletedEventHandler(object sender, getConfigurationCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the configuration object.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Forwards the outcome to the base class.
        /// </summary>
        internal getConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy.
            this.results = results;
        }

        /// <summary>
        /// RemoteConfiguration from slot 0.
        /// </summary>
        public RemoteConfiguration Result {
            get {
                // Throws on error or cancellation.
                this.RaiseExceptionIfNecessary();
                // Reference cast.
                return ((RemoteConfiguration)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getFieldsForAction, whose result is a RemoteField array.
    /// </summary>
    public delegate void getFieldsForActionCompletedEventHandler(object sender, getFieldsForActionCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getFieldsForActionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 holds the array.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getFieldsForActionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Kept by reference.
            this.results = results;
        }

        /// <summary>
        /// Null or an array, depending on what slot 0 holds.
        /// </summary>
        public RemoteField[] Result {
            get {
                // Guard before the cast.
                this.RaiseExceptionIfNecessary();
                // Cast to RemoteField[].
                return ((RemoteField[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getGroup.
    /// </summary>
    public delegate void getGroupCompletedEventHandler(object sender, getGroupCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the group.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same pattern as createGroup's args.
        /// </summary>
        internal getGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Shared array.
            this.results = results;
        }

        /// <summary>
        /// RemoteGroup, or null.
        /// </summary>
        public RemoteGroup Result {
            get {
                // Throws for failure or cancellation.
                this.RaiseExceptionIfNecessary();
                // Reads slot 0.
                return ((RemoteGroup)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getIssue.
    /// </summary>
    public delegate void getIssueCompletedEventHandler(object sender, getIssueCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the fetched issue.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy.
            this.results = results;
        }

        /// <summary>
        /// A null result means the call completed without an issue, since failures throw instead.
        /// </summary>
        public RemoteIssue Result {
            get {
                // Outcome check.
                this.RaiseExceptionIfNecessary();
                // Cast of index 0.
                return ((RemoteIssue)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getIssueById. Its result type matches getIssue.
    /// </summary>
    public delegate void getIssueByIdCompletedEventHandler(object sender, getIssueByIdCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getIssueByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the issue.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Forwards the flags.
        /// </summary>
        internal getIssueByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stored reference.
            this.results = results;
        }

        /// <summary>
        /// RemoteIssue from slot 0.
        /// </summary>
        public RemoteIssue Result {
            get {
                // Throws on error or cancel.
                this.RaiseExceptionIfNecessary();
                // A null slot gives null.
                return ((RemoteIssue)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getIssueCountForFilter, whose result is a long.
    /// </summary>
    public delegate void getIssueCountForFilterCompletedEventHandler(object sender, getIssueCountForFilterCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getIssueCountForFilterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 must hold a boxed long.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getIssueCountForFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Array kept as given.
            this.results = results;
        }

        /// <summary>
        /// A value type, so a missing count cannot come back as null: a null slot throws
        /// NullReferenceException when unboxed.
        /// </summary>
        public long Result {
            get {
                // Guard first.
                this.RaiseExceptionIfNecessary();
                // Unboxing needs an exact long: a boxed int, for example 5 as int, throws
                // InvalidCastException here instead of widening.
                return ((long)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getIssuesFromFilter.
    /// </summary>
    public delegate void getIssuesFromFilterCompletedEventHandler(object sender, getIssuesFromFilterCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getIssuesFromFilterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 holds a RemoteIssue array.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getIssuesFromFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Not copied.
            this.results = results;
        }

        /// <summary>
        /// Null and an empty array are distinct results, and neither is checked here.
        /// </summary>
        public RemoteIssue[] Result {
            get {
                // Throws when the search failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                // Array cast.
                return ((RemoteIssue[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getIssuesFromFilterWithLimit. Its result shape matches
    /// getIssuesFromFilter.
    /// </summary>
    public delegate void getIssuesFromFilterWithLimitCompletedEventHandler(object sender, getIssuesFromFilterWithLimitCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getIssuesFromFilterWithLimitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the issue array.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same constructor pattern.
        /// </summary>
        internal getIssuesFromFilterWithLimitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Shared array.
            this.results = results;
        }

        /// <summary>
        /// RemoteIssue[] from slot 0, or null. Its length is not checked here.
        /// </summary>
        public RemoteIssue[] Result {
            get {
                // Guard.
                this.RaiseExceptionIfNecessary();
                // Cast of index 0.
                return ((RemoteIssue[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getIssuesFromJqlSearch.
    /// </summary>
    public delegate void getIssuesFromJqlSearchCompletedEventHandler(object sender, getIssuesFromJqlSearchCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getIssuesFromJqlSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the matching issues.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getIssuesFromJqlSearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy.
            this.results = results;
        }

        /// <summary>
        /// Array result; null passes through.
        /// </summary>
        public RemoteIssue[] Result {
            get {
                // Throws for a failed search.
                this.RaiseExceptionIfNecessary();
                // Reads slot 0.
                return ((RemoteIssue[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getIssuesFromTextSearch.
    /// </summary>
    public delegate void getIssuesFromTextSearchCompletedEventHandler(object sender, getIssuesFromTextSearchCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getIssuesFromTextSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the issue array.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Forwards the outcome.
        /// </summary>
        internal getIssuesFromTextSearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Kept by reference.
            this.results = results;
        }

        /// <summary>
        /// RemoteIssue[] or null.
        /// </summary>
        public RemoteIssue[] Result {
            get {
                // Outcome check.
                this.RaiseExceptionIfNecessary();
                // Array cast.
                return ((RemoteIssue[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getIssuesFromTextSearchWithProject.
    /// </summary>
    public delegate void getIssuesFromTextSearchWithProjectCompletedEventHandler(object sender, getIssuesFromTextSearchWithProjectCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getIssuesFromTextSearchWithProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the issue array.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getIssuesFromTextSearchWithProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stored as given.
            this.results = results;
        }

        /// <summary>
        /// Same result contract as the other search args.
        /// </summary>
        public RemoteIssue[] Result {
            get {
                // Throws on error or cancellation.
                this.RaiseExceptionIfNecessary();
                // Reads index 0.
                return ((RemoteIssue[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getResolutionDateById. Its result is a non-nullable DateTime.
    /// </summary>
    public delegate void getResolutionDateByIdCompletedEventHandler(object sender, getResolutionDateByIdCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getResolutionDateByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 must hold a boxed DateTime.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getResolutionDateByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy.
            this.results = results;
        }

        /// <summary>
        /// Not nullable, unlike RemoteIssue.duedate, so a null slot throws NullReferenceException
        /// on unboxing instead of giving null.
        /// </summary>
        public System.DateTime Result {
            get {
                // Guard first.
                this.RaiseExceptionIfNecessary();
                // Unboxes slot 0 to DateTime.
                return ((System.DateTime)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getResolutionDateByKey, which has the same DateTime result as the
    /// by-id variant.
    /// </summary>
    public delegate void getResolutionDateByKeyCompletedEventHandler(object sender, getResolutionDateByKeyCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getResolutionDateByKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the boxed date.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same constructor pattern.
        /// </summary>
        internal getResolutionDateByKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Shared array.
            this.results = results;
        }

        /// <summary>
        /// Throws on a null slot rather than returning a default date.
        /// </summary>
        public System.DateTime Result {
            get {
                // Outcome check.
                this.RaiseExceptionIfNecessary();
                // Unboxing of index 0.
                return ((System.DateTime)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getSavedFilters.
    /// </summary>
    public delegate void getSavedFiltersCompletedEventHandler(object sender, getSavedFiltersCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getSavedFiltersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the RemoteFilter array.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getSavedFiltersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Kept by reference.
            this.results = results;
        }

        /// <summary>
        /// Null or an array, as given.
        /// </summary>
        public RemoteFilter[] Result {
            get {
                // Throws for failure or cancellation.
                this.RaiseExceptionIfNecessary();
                // Array cast.
                return ((RemoteFilter[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getServerInfo.
    /// </summary>
    public delegate void getServerInfoCompletedEventHandler(object sender, getServerInfoCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getServerInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the server info object.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Forwards the flags.
        /// </summary>
        internal getServerInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy.
            this.results = results;
        }

        /// <summary>
        /// RemoteServerInfo from slot 0.
        /// </summary>
        public RemoteServerInfo Result {
            get {
                // Guard.
                this.RaiseExceptionIfNecessary();
                // Reference cast.
                return ((RemoteServerInfo)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getUser.
    /// </summary>
    public delegate void getUserCompletedEventHandler(object sender, getUserCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the user.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal getUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stored reference.
            this.results = results;
        }

        /// <summary>
        /// RemoteUser or null.
        /// </summary>
        public RemoteUser Result {
            get {
                // Throws on error or cancel.
                this.RaiseExceptionIfNecessary();
                // Reads slot 0.
                return ((RemoteUser)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for getWorklogs, whose result is an array rather than a single worklog.
    /// </summary>
    public delegate void getWorklogsCompletedEventHandler(object sender, getWorklogsCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getWorklogsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 holds a RemoteWorklog array.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same constructor pattern.
        /// </summary>
        internal getWorklogsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Shared array.
            this.results = results;
        }

        /// <summary>
        /// Null or an array.
        /// </summary>
        public RemoteWorklog[] Result {
            get {
                // Outcome check.
                this.RaiseExceptionIfNecessary();
                // Cast to RemoteWorklog[].
                return ((RemoteWorklog[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for hasPermissionToCreateWorklog, whose result is a bool.
    /// </summary>
    public delegate void hasPermissionToCreateWorklogCompletedEventHandler(object sender, hasPermissionToCreateWorklogCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hasPermissionToCreateWorklogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 must hold a boxed bool.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal hasPermissionToCreateWorklogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy.
            this.results = results;
        }

        /// <summary>
        /// A bool, so a missing answer throws on unboxing rather than reading as false.
        /// </summary>
        public bool Result {
            get {
                // Guard first.
                this.RaiseExceptionIfNecessary();
                // Unboxes index 0.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for hasPermissionToDeleteWorklog.
    /// </summary>
    public delegate void hasPermissionToDeleteWorklogCompletedEventHandler(object sender, hasPermissionToDeleteWorklogCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hasPermissionToDeleteWorklogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the boxed bool.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Forwards the outcome.
        /// </summary>
        internal hasPermissionToDeleteWorklogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Kept as given.
            this.results = results;
        }

        /// <summary>
        /// Same bool contract as the other permission checks.
        /// </summary>
        public bool Result {
            get {
                // Throws for a failed or cancelled check.
                this.RaiseExceptionIfNecessary();
                // Unboxing of slot 0.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for hasPermissionToEditComment.
    /// </summary>
    public delegate void hasPermissionToEditCommentCompletedEventHandler(object sender, hasPermissionToEditCommentCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hasPermissionToEditCommentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the boxed answer.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal hasPermissionToEditCommentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Shared array.
            this.results = results;
        }

        /// <summary>
        /// True or false, as returned.
        /// </summary>
        public bool Result {
            get {
                // Outcome check.
                this.RaiseExceptionIfNecessary();
                // Reads index 0 as bool.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for hasPermissionToUpdateWorklog.
    /// </summary>
    public delegate void hasPermissionToUpdateWorklogCompletedEventHandler(object sender, hasPermissionToUpdateWorklogCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hasPermissionToUpdateWorklogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the boxed bool.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same constructor pattern.
        /// </summary>
        internal hasPermissionToUpdateWorklogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy.
            this.results = results;
        }

        /// <summary>
        /// Unboxed bool result.
        /// </summary>
        public bool Result {
            get {
                // Guard.
                this.RaiseExceptionIfNecessary();
                // Unboxing of slot 0.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for login, whose result is a string.
    /// </summary>
    public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class loginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 holds the returned string.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal loginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stored reference.
            this.results = results;
        }

        /// <summary>
        /// A reference cast, so a null slot gives a null string without an exception.
        /// </summary>
        public string Result {
            get {
                // A failed login throws here instead of returning null.
                this.RaiseExceptionIfNecessary();
                // Casts slot 0 to string.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for progressWorkflowAction, whose result is a RemoteIssue.
    /// </summary>
    public delegate void progressWorkflowActionCompletedEventHandler(object sender, progressWorkflowActionCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class progressWorkflowActionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the issue in slot 0.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Forwards the outcome.
        /// </summary>
        internal progressWorkflowActionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Kept by reference.
            this.results = results;
        }

        /// <summary>
        /// The issue read back from the response, or null.
        /// </summary>
        public RemoteIssue Result {
            get {
                // Throws on error or cancel.
                this.RaiseExceptionIfNecessary();
                // Reference cast of index 0.
                return ((RemoteIssue)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// refreshCustomFields returns nothing, so only Error and Cancelled report its outcome.
    /// </summary>
    public delegate void refreshCustomFieldsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Result-less completion for setUserPassword.
    /// </summary>
    public delegate void setUserPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Completion handler for updateGroup.
    /// </summary>
    public delegate void updateGroupCompletedEventHandler(object sender, updateGroupCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class updateGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the updated group.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal updateGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // No copy.
            this.results = results;
        }

        /// <summary>
        /// RemoteGroup or null.
        /// </summary>
        public RemoteGroup Result {
            get {
                // Guard.
                this.RaiseExceptionIfNecessary();
                // Reads slot 0.
                return ((RemoteGroup)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler for updateUser.
    /// </summary>
    public delegate void updateUserCompletedEventHandler(object sender, updateUserCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class updateUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the updated user.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Same constructor pattern.
        /// </summary>
        internal updateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Shared array.
            this.results = results;
        }

        /// <summary>
        /// RemoteUser from slot 0.
        /// </summary>
        public RemoteUser Result {
            get {
                // Throws for failure or cancellation.
                this.RaiseExceptionIfNecessary();
                // Reference cast.
                return ((RemoteUser)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Result-less completion for updateWorklogAndAutoAdjustRemainingEstimate.
    /// </summary>
    public delegate void updateWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Result-less completion for updateWorklogAndRetainRemainingEstimate.
    /// </summary>
    public delegate void updateWorklogAndRetainRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Result-less completion for updateWorklogWithNewRemainingEstimate. As with the delete
    /// variants, success means Error is null and Cancelled is false.
    /// </summary>
    public delegate void updateWorklogWithNewRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
