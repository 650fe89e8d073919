namespace eDocument.Server.DAL
{
    using System;
    using System.Data;
    using System.Linq;
    using eDocument.Server.Common;

    /// <summary>
    ///Represents the DAL strongly typed component with Data access methods and functions
    ///</summary>
    public class Instance : global::System.ComponentModel.Component
    {

        private global::System.Data.SqlClient.SqlDataAdapter getByUsernameAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand4;

        private global::System.Data.SqlClient.SqlConnection sqlConnection1;

        private global::System.Data.SqlClient.SqlDataAdapter getByUsernameAndSubmittedStatusAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlCommand1;

        private global::System.Data.SqlClient.SqlDataAdapter getByInstanceIdAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlCommand2;

        private global::System.Data.SqlClient.SqlDataAdapter getByReferenceNumberAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlCommand3;

        private global::System.Data.SqlClient.SqlDataAdapter getByFlowStatusNameAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlCommand4;

        private global::System.Data.SqlClient.SqlDataAdapter getByFlowHistoryUsername;

        private global::System.Data.SqlClient.SqlCommand sqlCommand5;

        private global::System.ComponentModel.Container components = null;

        public Instance(global::System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>The instance constructor.</summary>
        public Instance()
        {
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>method for Dispose</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Instance));
            this.getByUsernameAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new global::System.Data.SqlClient.SqlConnection();
            this.getByUsernameAndSubmittedStatusAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getByInstanceIdAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getByReferenceNumberAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.getByFlowStatusNameAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand4 = new global::System.Data.SqlClient.SqlCommand();
            this.getByFlowHistoryUsername = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand5 = new global::System.Data.SqlClient.SqlCommand();
            // 
            // getByUsernameAdapter
            // 
            this.getByUsernameAdapter.SelectCommand = this.sqlSelectCommand4;
            this.getByUsernameAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "InstanceView", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new global::System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new global::System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new global::System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new global::System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new global::System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new global::System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new global::System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new global::System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new global::System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new global::System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new global::System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new global::System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new global::System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserUsername", "SubmitUserUsername"),
                        new global::System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateShortName", "TemplateShortName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateFormId", "TemplateFormId"),
                        new global::System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateSecurityLevel", "TemplateSecurityLevel"),
                        new global::System.Data.Common.DataColumnMapping("TemplateId", "TemplateId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceName", "DeviceName"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectUpdatedOn", "FlowObjectUpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusID", "FlowStatusID"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusName", "FlowStatusName"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusCaption", "FlowStatusCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusIsLocked", "FlowStatusIsLocked"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusDescription", "FlowStatusDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointID", "FlowEndpointID"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointName", "FlowEndpointName"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointCaption", "FlowEndpointCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointDescription", "FlowEndpointDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessName", "FlowProcessName"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessCaption", "FlowProcessCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessDescription", "FlowProcessDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectCurrentUsername", "FlowObjectCurrentUsername"),
                        new global::System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new global::System.Data.Common.DataColumnMapping("UpdatedOn", "UpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("PeriodOnSubscriptionName", "PeriodOnSubscriptionName"),
                        new global::System.Data.Common.DataColumnMapping("PeriodOnSubscriptionStartDate", "PeriodOnSubscriptionStartDate"),
                        new global::System.Data.Common.DataColumnMapping("PeriodOnSubscriptionStopDate", "PeriodOnSubscriptionStopDate")})});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = resources.GetString("sqlSelectCommand4.CommandText");
            this.sqlSelectCommand4.Connection = this.sqlConnection1;
            this.sqlSelectCommand4.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@SubmitUserUsername", global::System.Data.SqlDbType.VarChar, 200, "SubmitUserUsername")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=" +
                "True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // getByUsernameAndSubmittedStatusAdapter
            // 
            this.getByUsernameAndSubmittedStatusAdapter.SelectCommand = this.sqlCommand1;
            this.getByUsernameAndSubmittedStatusAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "InstanceView", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new global::System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new global::System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new global::System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new global::System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new global::System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new global::System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new global::System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new global::System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new global::System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new global::System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new global::System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new global::System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new global::System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserUsername", "SubmitUserUsername"),
                        new global::System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateShortName", "TemplateShortName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateFormId", "TemplateFormId"),
                        new global::System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateSecurityLevel", "TemplateSecurityLevel"),
                        new global::System.Data.Common.DataColumnMapping("TemplateId", "TemplateId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceName", "DeviceName"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectUpdatedOn", "FlowObjectUpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusID", "FlowStatusID"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusName", "FlowStatusName"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusCaption", "FlowStatusCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusIsLocked", "FlowStatusIsLocked"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusDescription", "FlowStatusDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointID", "FlowEndpointID"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointName", "FlowEndpointName"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointCaption", "FlowEndpointCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointDescription", "FlowEndpointDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessName", "FlowProcessName"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessCaption", "FlowProcessCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessDescription", "FlowProcessDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectCurrentUsername", "FlowObjectCurrentUsername"),
                        new global::System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new global::System.Data.Common.DataColumnMapping("UpdatedOn", "UpdatedOn")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = resources.GetString("sqlCommand1.CommandText");
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@SubmitUserUsername", global::System.Data.SqlDbType.VarChar, 200, "SubmitUserUsername"),
            new global::System.Data.SqlClient.SqlParameter("@IsSubmitted", global::System.Data.SqlDbType.Bit, 1, "IsSubmitted")});
            // 
            // getByInstanceIdAdapter
            // 
            this.getByInstanceIdAdapter.SelectCommand = this.sqlCommand2;
            this.getByInstanceIdAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "InstanceView", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new global::System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new global::System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new global::System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new global::System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new global::System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new global::System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new global::System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new global::System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new global::System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new global::System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new global::System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new global::System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new global::System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserUsername", "SubmitUserUsername"),
                        new global::System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateShortName", "TemplateShortName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateFormId", "TemplateFormId"),
                        new global::System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateSecurityLevel", "TemplateSecurityLevel"),
                        new global::System.Data.Common.DataColumnMapping("TemplateId", "TemplateId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceName", "DeviceName"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectUpdatedOn", "FlowObjectUpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusID", "FlowStatusID"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusName", "FlowStatusName"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusCaption", "FlowStatusCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusIsLocked", "FlowStatusIsLocked"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusDescription", "FlowStatusDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointID", "FlowEndpointID"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointName", "FlowEndpointName"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointCaption", "FlowEndpointCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointDescription", "FlowEndpointDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessName", "FlowProcessName"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessCaption", "FlowProcessCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessDescription", "FlowProcessDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectCurrentUsername", "FlowObjectCurrentUsername"),
                        new global::System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new global::System.Data.Common.DataColumnMapping("UpdatedOn", "UpdatedOn")})});
            // 
            // sqlCommand2
            // 
            this.sqlCommand2.CommandText = resources.GetString("sqlCommand2.CommandText");
            this.sqlCommand2.Connection = this.sqlConnection1;
            this.sqlCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentInstanceID")});
            // 
            // getByReferenceNumberAdapter
            // 
            this.getByReferenceNumberAdapter.SelectCommand = this.sqlCommand3;
            this.getByReferenceNumberAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "InstanceView", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new global::System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new global::System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new global::System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new global::System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new global::System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new global::System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new global::System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new global::System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new global::System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new global::System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new global::System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new global::System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new global::System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserUsername", "SubmitUserUsername"),
                        new global::System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateShortName", "TemplateShortName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateFormId", "TemplateFormId"),
                        new global::System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateSecurityLevel", "TemplateSecurityLevel"),
                        new global::System.Data.Common.DataColumnMapping("TemplateId", "TemplateId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceName", "DeviceName"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectUpdatedOn", "FlowObjectUpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusID", "FlowStatusID"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusName", "FlowStatusName"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusCaption", "FlowStatusCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusIsLocked", "FlowStatusIsLocked"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusDescription", "FlowStatusDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointID", "FlowEndpointID"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointName", "FlowEndpointName"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointCaption", "FlowEndpointCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointDescription", "FlowEndpointDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessName", "FlowProcessName"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessCaption", "FlowProcessCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessDescription", "FlowProcessDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectCurrentUsername", "FlowObjectCurrentUsername"),
                        new global::System.Data.Common.DataColumnMapping("UpdatedOn", "UpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix")})});
            // 
            // sqlCommand3
            // 
            this.sqlCommand3.CommandText = resources.GetString("sqlCommand3.CommandText");
            this.sqlCommand3.Connection = this.sqlConnection1;
            this.sqlCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@ReferenceNumber", global::System.Data.SqlDbType.VarChar, 200, "ReferenceNumber")});
            // 
            // getByFlowStatusNameAdapter
            // 
            this.getByFlowStatusNameAdapter.SelectCommand = this.sqlCommand4;
            this.getByFlowStatusNameAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "InstanceView", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new global::System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new global::System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new global::System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new global::System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new global::System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new global::System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new global::System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new global::System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new global::System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new global::System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new global::System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new global::System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new global::System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserUsername", "SubmitUserUsername"),
                        new global::System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateShortName", "TemplateShortName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateFormId", "TemplateFormId"),
                        new global::System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateSecurityLevel", "TemplateSecurityLevel"),
                        new global::System.Data.Common.DataColumnMapping("TemplateId", "TemplateId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceName", "DeviceName"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectUpdatedOn", "FlowObjectUpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusID", "FlowStatusID"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusName", "FlowStatusName"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusCaption", "FlowStatusCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusIsLocked", "FlowStatusIsLocked"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusDescription", "FlowStatusDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointID", "FlowEndpointID"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointName", "FlowEndpointName"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointCaption", "FlowEndpointCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointDescription", "FlowEndpointDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessName", "FlowProcessName"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessCaption", "FlowProcessCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessDescription", "FlowProcessDescription"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectCurrentUsername", "FlowObjectCurrentUsername"),
                        new global::System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new global::System.Data.Common.DataColumnMapping("UpdatedOn", "UpdatedOn")})});
            // 
            // sqlCommand4
            // 
            this.sqlCommand4.CommandText = resources.GetString("sqlCommand4.CommandText");
            this.sqlCommand4.Connection = this.sqlConnection1;
            this.sqlCommand4.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@FlowStatusName", global::System.Data.SqlDbType.VarChar, 200, "FlowStatusName")});
            // 
            // getByFlowHistoryUsername
            // 
            this.getByFlowHistoryUsername.SelectCommand = this.sqlCommand5;
            this.getByFlowHistoryUsername.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "InstanceView", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("LoggedInUsername", "LoggedInUsername"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserUsername", "SubmitUserUsername"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectCurrentUsername", "FlowObjectCurrentUsername"),
                        new global::System.Data.Common.DataColumnMapping("UpdatedOn", "UpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusIsLocked", "FlowStatusIsLocked"),
                        new global::System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new global::System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new global::System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new global::System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new global::System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new global::System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new global::System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new global::System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new global::System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new global::System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new global::System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new global::System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new global::System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new global::System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new global::System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                        new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateShortName", "TemplateShortName"),
                        new global::System.Data.Common.DataColumnMapping("TemplateFormId", "TemplateFormId"),
                        new global::System.Data.Common.DataColumnMapping("TemplateSecurityLevel", "TemplateSecurityLevel"),
                        new global::System.Data.Common.DataColumnMapping("TemplateId", "TemplateId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new global::System.Data.Common.DataColumnMapping("DeviceName", "DeviceName"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectUpdatedOn", "FlowObjectUpdatedOn"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusID", "FlowStatusID"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusName", "FlowStatusName"),
                        new global::System.Data.Common.DataColumnMapping("FlowStatusCaption", "FlowStatusCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointID", "FlowEndpointID"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointName", "FlowEndpointName"),
                        new global::System.Data.Common.DataColumnMapping("FlowEndpointCaption", "FlowEndpointCaption"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessName", "FlowProcessName"),
                        new global::System.Data.Common.DataColumnMapping("FlowProcessCaption", "FlowProcessCaption"),
                        new global::System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID")})});
            // 
            // sqlCommand5
            // 
            this.sqlCommand5.CommandText = resources.GetString("sqlCommand5.CommandText");
            this.sqlCommand5.Connection = this.sqlConnection1;
            this.sqlCommand5.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@loggedInUsername", global::System.Data.SqlDbType.VarChar, 200, "LoggedInUsername")});
        }

        /// <summary>
        ///Represents the GetByUsername method
        ///</summary>
        public eDocument.Server.Model.eDocumentDataSet GetByUsername(string username)
        {
            eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByUsernameAdapter.SelectCommand.Parameters["@SubmitUserUsername"].Value = ((string)(username));
            this.getByUsernameAdapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        ///Represents the GetByInstanceId method
        ///</summary>
        public eDocument.Server.Model.eDocumentDataSet.InstanceViewRow GetByInstanceId(System.Guid id)
        {
            var dataSet = new eDocument.Server.Model.eDocumentDataSet { EnforceConstraints = false };
            this.getByInstanceIdAdapter.SelectCommand.Parameters["@eDocumentInstanceID"].Value = id;
            this.getByInstanceIdAdapter.Fill(dataSet);
            return dataSet.InstanceView.FirstOrDefault();
        }


        /// <summary>
        ///Represents the GetByReferenceNumber method
        ///</summary>
        public eDocument.Server.Model.eDocumentDataSet.InstanceViewRow GetByReferenceNumber(string id)
        {
            var dataSet = new eDocument.Server.Model.eDocumentDataSet { EnforceConstraints = false };
            this.getByReferenceNumberAdapter.SelectCommand.Parameters["@ReferenceNumber"].Value = id;
            this.getByReferenceNumberAdapter.Fill(dataSet);
            return dataSet.InstanceView.FirstOrDefault();
        }

        /// <summary>
        ///Represents the GetByUsernameAndSubmitStatus method
        ///</summary>
        public eDocument.Server.Model.eDocumentDataSet GetByUsernameAndSubmitStatus(string username, bool isSubmitted)
        {
            eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByUsernameAndSubmittedStatusAdapter.SelectCommand.Parameters["@SubmitUserUsername"].Value = ((string)(username));
            this.getByUsernameAndSubmittedStatusAdapter.SelectCommand.Parameters["@IsSubmitted"].Value = ((bool)(isSubmitted));
            this.getByUsernameAndSubmittedStatusAdapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        ///Represents the GetByFlowStatusName method
        ///</summary>
        public eDocument.Server.Model.eDocumentDataSet GetByFlowStatusName(string flowStatusName)
        {
            eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByFlowStatusNameAdapter.SelectCommand.Parameters["@FlowStatusName"].Value = ((string)(flowStatusName));
            this.getByFlowStatusNameAdapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        ///Represents the GetByFlowHistoryLoggedInUsername method
        ///</summary>
        public eDocument.Server.Model.eDocumentDataSet GetByFlowHistoryLoggedInUsername(string loggedInUsername)
        {
            eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByFlowHistoryUsername.SelectCommand.Parameters["@loggedInUsername"].Value = ((string)(loggedInUsername));
            this.getByFlowHistoryUsername.Fill(dataSet);
            return dataSet;
        }
    }
}
