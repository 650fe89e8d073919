#pragma warning disable 1591

namespace eDocument.Server.Jira {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteCustomFieldValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteRoleActor))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteFieldValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(AbstractRemoteEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemotePermissionMapping))]
    [System.Web.Services.WebServiceBindingAttribute(Name="jirasoapservice-v2SoapBinding", Namespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getServerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback createGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getComponentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUserToGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeUserFromGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback createIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAvailableActionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSubTaskIssueTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback createProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeAllRoleActorsByProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPrioritiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getResolutionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStatusesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueTypesForProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectRoleActorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDefaultRoleActorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeAllRoleActorsByNameAndTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback createProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback isProjectRoleNameUniqueOperationCompleted;
        
        private System.Threading.SendOrPostCallback addActorsToProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeActorsFromProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback addDefaultActorsToProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDefaultActorsFromProjectRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAssociatedNotificationSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAssociatedPermissionSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVersionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCommentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFavouriteFiltersOperationCompleted;
        
        private System.Threading.SendOrPostCallback releaseVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback archiveVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFieldsForCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFieldsForEditOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSubTaskIssueTypesForProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSecurityLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectWithSchemesByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSecurityLevelsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectAvatarsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setProjectAvatarOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectAvatarOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteProjectAvatarOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNotificationSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPermissionSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createPermissionSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback addPermissionToOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletePermissionFromOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletePermissionSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback createIssueWithSecurityLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback addAttachmentsToIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAttachmentsFromIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasPermissionToEditCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback editCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFieldsForActionOperationCompleted;
        
        private System.Threading.SendOrPostCallback progressWorkflowActionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addWorklogWithNewRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback addWorklogAndAutoAdjustRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback addWorklogAndRetainRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteWorklogWithNewRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteWorklogAndRetainRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateWorklogWithNewRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateWorklogAndRetainRemainingEstimateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWorklogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasPermissionToCreateWorklogOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasPermissionToDeleteWorklogOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasPermissionToUpdateWorklogOperationCompleted;
        
        private System.Threading.SendOrPostCallback getResolutionDateByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getResolutionDateByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssueCountForFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromTextSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromTextSearchWithProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromJqlSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback setUserPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback refreshCustomFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSavedFiltersOperationCompleted;
        
        private System.Threading.SendOrPostCallback createIssueWithParentOperationCompleted;
        
        private System.Threading.SendOrPostCallback createIssueWithParentWithSecurityLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback addBase64EncodedAttachmentsToIssueOperationCompleted;
        
        private System.Threading.SendOrPostCallback createProjectFromObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback addVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromFilterWithLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIssuesFromTextSearchWithLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProjectsNoSchemesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setNewProjectAvatarOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSecuritySchemesOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public JiraSoapServiceService() {
            this.Url = global::Logira.Properties.Settings.Default.Logira_ServiceV2_JiraSoapServiceService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event getCommentCompletedEventHandler getCommentCompleted;
        
        /// <remarks/>
        public event getServerInfoCompletedEventHandler getServerInfoCompleted;
        
        /// <remarks/>
        public event getGroupCompletedEventHandler getGroupCompleted;

        /// <remarks/>
        public event createGroupCompletedEventHandler createGroupCompleted;

        /// <remarks/>
        public event loginCompletedEventHandler loginCompleted;

        /// <remarks/>
        public event getUserCompletedEventHandler getUserCompleted;
        
        /// <remarks/>
        public event getIssueCompletedEventHandler getIssueCompleted;

        /// <remarks/>
        public event addCommentCompletedEventHandler addCommentCompleted;

        /// <remarks/>
        public event getComponentsCompletedEventHandler getComponentsCompleted;

        /// <remarks/>
        public event getConfigurationCompletedEventHandler getConfigurationCompleted;

        /// <remarks/>
        public event updateUserCompletedEventHandler updateUserCompleted;

        /// <remarks/>
        public event updateGroupCompletedEventHandler updateGroupCompleted;

        /// <remarks/>
        public event addUserToGroupCompletedEventHandler addUserToGroupCompleted;
    }
}

#pragma warning restore 1591
