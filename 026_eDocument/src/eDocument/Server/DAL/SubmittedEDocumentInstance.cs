/*
 * Loads submitted eDocument instance rows from SQL Server into a new eDocumentDataSet, with one
 * public method per lookup key: submitting user, instance ID, current flow endpoint, current flow
 * status, both of those, or a flow object meta name and value. InitializeComponent builds one
 * SqlDataAdapter per lookup. Each adapter has a select command on the single shared connection and
 * a table mapping that sends the first result set into the SubmittedEDocumentInstance table. Each
 * public method writes its arguments into its command's parameters and then calls Fill, which
 * opens and closes the connection itself when it is closed. The parameterless constructor must run
 * InitializeComponent before it replaces the connection string with the configured one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    public class SubmittedEDocumentInstance : Component
    {
        /// <summary>
        /// Fill throws if this query returns a column that is not in its mapping, because
        /// MissingMappingAction is set to Error; getByInstanceId is set up the same way.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter getSubmittedEDocumentInstanceBySubmitUserIDAdapter;
        /// <summary>
        /// Every command in the class uses this one connection.
        /// </summary>
        private System.Data.SqlClient.SqlConnection connection;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        /// <summary>
        /// Its mapping also carries flow columns such as FlowObjectID, CurrentFlowStatusID,
        /// CurrentEndpointID and UpdatedOn, which the other lookups do not map.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter getByCurrentFlowEndPointID;
        private System.Data.SqlClient.SqlDataAdapter getByCurrentFlowStatusID;
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private System.Data.SqlClient.SqlDataAdapter getByCurrentFlowEndpointIDAndCurrentFlowStatusID;
        private System.Data.SqlClient.SqlCommand sqlCommand2;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlDataAdapter getByFlowObjectMetaNameAndValue;
        private System.Data.SqlClient.SqlDataAdapter getByInstanceId;
        private System.Data.SqlClient.SqlCommand sqlCommand3;
        private System.ComponentModel.Container components = null;

        public SubmittedEDocumentInstance(IContainer container)
        {
            // Unlike the parameterless constructor, this one keeps the connection string assigned
            // inside InitializeComponent.
            container.Add(this);
            InitializeComponent();
        }

        public SubmittedEDocumentInstance()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the connection and gives it its
            // design-time string.
            connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubmittedEDocumentInstance));
            this.getSubmittedEDocumentInstanceBySubmitUserIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getByCurrentFlowEndPointID = new System.Data.SqlClient.SqlDataAdapter();
            this.getByCurrentFlowStatusID = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.getByCurrentFlowEndpointIDAndCurrentFlowStatusID = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.getByFlowObjectMetaNameAndValue = new System.Data.SqlClient.SqlDataAdapter();
            this.getByInstanceId = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            // 
            // getSubmittedEDocumentInstanceBySubmitUserIDAdapter
            // 
            this.getSubmittedEDocumentInstanceBySubmitUserIDAdapter.MissingMappingAction = System.Data.MissingMappingAction.Error;
            this.getSubmittedEDocumentInstanceBySubmitUserIDAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getSubmittedEDocumentInstanceBySubmitUserIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubmittedEDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerUsername", "SubmittedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@submitUserID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubmitUserID")});
            // 
            // connection
            // 
            this.connection.ConnectionString = "Data Source=dbhost.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security" +
    "=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowEndpointID", System.Data.SqlDbType.UniqueIdentifier, 16, "CurrentEndpointID")});
            // 
            // getByCurrentFlowEndPointID
            // 
            this.getByCurrentFlowEndPointID.SelectCommand = this.sqlSelectCommand2;
            this.getByCurrentFlowEndPointID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubmittedEDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerUsername", "SubmittedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
                        new System.Data.Common.DataColumnMapping("Expr1", "Expr1"),
                        new System.Data.Common.DataColumnMapping("CurrentFlowStatusID", "CurrentFlowStatusID"),
                        new System.Data.Common.DataColumnMapping("CurrentEndpointID", "CurrentEndpointID"),
                        new System.Data.Common.DataColumnMapping("UpdatedOn", "UpdatedOn"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName")})});
            // 
            // getByCurrentFlowStatusID
            // 
            this.getByCurrentFlowStatusID.SelectCommand = this.sqlCommand1;
            this.getByCurrentFlowStatusID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubmittedEDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerUsername", "SubmittedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = resources.GetString("sqlCommand1.CommandText");
            this.sqlCommand1.Connection = this.connection;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowStatusID", System.Data.SqlDbType.UniqueIdentifier, 16, "CurrentFlowStatusID")});
            // 
            // getByCurrentFlowEndpointIDAndCurrentFlowStatusID
            // 
            this.getByCurrentFlowEndpointIDAndCurrentFlowStatusID.SelectCommand = this.sqlCommand2;
            this.getByCurrentFlowEndpointIDAndCurrentFlowStatusID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubmittedEDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerUsername", "SubmittedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName")})});
            // 
            // sqlCommand2
            // 
            this.sqlCommand2.CommandText = resources.GetString("sqlCommand2.CommandText");
            this.sqlCommand2.Connection = this.connection;
            this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowStatusID", System.Data.SqlDbType.UniqueIdentifier, 16, "CurrentFlowStatusID"),
            new System.Data.SqlClient.SqlParameter("@FlowEndpointID", System.Data.SqlDbType.UniqueIdentifier, 16, "CurrentEndpointID")});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = resources.GetString("sqlSelectCommand3.CommandText");
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 200, "Name"),
            new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.Text, 2147483647, "Value")});
            // 
            // getByFlowObjectMetaNameAndValue
            // 
            this.getByFlowObjectMetaNameAndValue.SelectCommand = this.sqlSelectCommand3;
            this.getByFlowObjectMetaNameAndValue.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubmittedEDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerUsername", "SubmittedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName")})});
            // 
            // getByInstanceId
            // 
            this.getByInstanceId.MissingMappingAction = System.Data.MissingMappingAction.Error;
            this.getByInstanceId.SelectCommand = this.sqlCommand3;
            this.getByInstanceId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubmittedEDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerUsername", "SubmittedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("Meta", "Meta")})});
            // 
            // sqlCommand3
            // 
            this.sqlCommand3.CommandText = resources.GetString("sqlCommand3.CommandText");
            this.sqlCommand3.Connection = this.connection;
            this.sqlCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentInstanceID")});
        }
        public eDocumentDataSet GetBySubmitUserID(System.Guid submitUserID)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            // Turned off so Fill does not throw when the loaded rows break the typed dataset's
            // keys or non-null rules.
            dataSet.EnforceConstraints = false;
            // The value stays on the shared command after the call, and every later call
            // overwrites it before filling.
            this.getSubmittedEDocumentInstanceBySubmitUserIDAdapter.SelectCommand.Parameters["@submitUserID"].Value = ((System.Guid)(submitUserID));
            this.getSubmittedEDocumentInstanceBySubmitUserIDAdapter.Fill(dataSet);
            return dataSet;
        }

        public eDocumentDataSet.SubmittedEDocumentInstanceRow GetByInstanceId(System.Guid eDocumentInstanceID)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            // Looks up the parameter by position; @eDocumentInstanceID is the only parameter on
            // sqlCommand3.
            this.getByInstanceId.SelectCommand.Parameters[0].Value = ((System.Guid)(eDocumentInstanceID));
            this.getByInstanceId.Fill(dataSet);
            // Returns the first row when several match, and null when none do.
            if (dataSet.SubmittedEDocumentInstance.Count > 0) return dataSet.SubmittedEDocumentInstance[0];
            return null;
        }
        public eDocumentDataSet GetByCurrentFlowEndpointID(System.Guid flowEndpointID)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByCurrentFlowEndPointID.SelectCommand.Parameters["@FlowEndpointID"].Value = ((System.Guid)(flowEndpointID));
            this.getByCurrentFlowEndPointID.Fill(dataSet);
            return dataSet;
        }

        public eDocumentDataSet GetByCurrentFlowStatusID(System.Guid flowStatusID)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByCurrentFlowStatusID.SelectCommand.Parameters["@FlowStatusID"].Value = ((System.Guid)(flowStatusID));
            this.getByCurrentFlowStatusID.Fill(dataSet);
            return dataSet;
        }

        public eDocumentDataSet GetByCurrentFlowEndpointIDAndCurrentFlowStatusID(System.Guid flowEndpointID, System.Guid flowStatusID)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByCurrentFlowEndpointIDAndCurrentFlowStatusID.SelectCommand.Parameters["@FlowEndpointID"].Value = ((System.Guid)(flowEndpointID));
            // Both parameters must be set before Fill; because they are looked up by name, the
            // order of these two lines does not matter.
            this.getByCurrentFlowEndpointIDAndCurrentFlowStatusID.SelectCommand.Parameters["@FlowStatusID"].Value = ((System.Guid)(flowStatusID));
            this.getByCurrentFlowEndpointIDAndCurrentFlowStatusID.Fill(dataSet);
            return dataSet;
        }

        public eDocumentDataSet GetByFlowObjectMetaNameAndValue(string flowObjectMetaName, string flowObjectMetaValue)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByFlowObjectMetaNameAndValue.SelectCommand.Parameters["@name"].Value = ((string)(flowObjectMetaName));
            this.getByFlowObjectMetaNameAndValue.SelectCommand.Parameters["@value"].Value = ((string)(flowObjectMetaValue));
            this.getByFlowObjectMetaNameAndValue.Fill(dataSet);
            return dataSet;
        }
    }
}
