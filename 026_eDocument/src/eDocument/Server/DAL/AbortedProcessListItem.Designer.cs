namespace eDocument.Server.DAL {
    using System;


    public class AbortedProcessListItem : System.ComponentModel.Component {

        private global::System.Data.SqlClient.SqlConnection sqlConnection1;

        private global::System.Data.SqlClient.SqlDataAdapter abortedProcessListItemAdapter;

        private global::System.Data.SqlClient.SqlDataAdapter getAbortedProcessListItemByProcessIDAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;

        private global::System.Data.SqlClient.SqlDataAdapter getAbortedProcessListItemByInstanceIDAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand5;

        private System.ComponentModel.Container components = null;

        public AbortedProcessListItem(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public AbortedProcessListItem() {
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(AbortedProcessListItem));
            this.abortedProcessListItemAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new global::System.Data.SqlClient.SqlConnection();
            this.getAbortedProcessListItemByProcessIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getAbortedProcessListItemByInstanceIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand5 = new global::System.Data.SqlClient.SqlCommand();
            // abortedProcessListItemAdapter
            this.abortedProcessListItemAdapter.SelectCommand = this.sqlSelectCommand1;
            this.abortedProcessListItemAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "AbortedProcessListItem", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessID", "AbortedProcessID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceCreatedOn", "eDocumentInstanceCreatedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceSubmittedOn", "eDocumentInstanceSubmittedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceReferenceNumber", "eDocumentInstanceReferenceNumber"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessName", "ProcessName"),
                                new global::System.Data.Common.DataColumnMapping("ProcessComment", "ProcessComment"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemID", "EventLogItemID"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemSource", "EventLogItemSource"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemStackTrace", "EventLogItemStackTrace"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemDescription", "EventLogItemDescription"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessAbortedOn", "AbortedProcessAbortedOn"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessLastSuccessfulActionID", "AbortedProcessLastSuccessfulActionID"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessInvokerConsumerID", "AbortedProcessInvokerConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceSavedOn", "eDocumentInstanceSavedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionVersion", "eDocumentTemplateVersionVersion"),
                                new global::System.Data.Common.DataColumnMapping("RestartAbortedProcessInterval", "RestartAbortedProcessInterval")})});
            // sqlSelectCommand1
            this.sqlSelectCommand1.CommandText = "[AbortedProcessListItem_Select]";
            this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // sqlConnection1
            this.sqlConnection1.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=T" +
    "rue";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // getAbortedProcessListItemByProcessIDAdapter
            this.getAbortedProcessListItemByProcessIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getAbortedProcessListItemByProcessIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "AbortedProcessListItem", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessID", "AbortedProcessID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceCreatedOn", "eDocumentInstanceCreatedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceSubmittedOn", "eDocumentInstanceSubmittedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceReferenceNumber", "eDocumentInstanceReferenceNumber"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessName", "ProcessName"),
                                new global::System.Data.Common.DataColumnMapping("ProcessComment", "ProcessComment"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemID", "EventLogItemID"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemSource", "EventLogItemSource"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemStackTrace", "EventLogItemStackTrace"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemDescription", "EventLogItemDescription"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessAbortedOn", "AbortedProcessAbortedOn"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessLastSuccessfulActionID", "AbortedProcessLastSuccessfulActionID"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessInvokerConsumerID", "AbortedProcessInvokerConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceSavedOn", "eDocumentInstanceSavedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionVersion", "eDocumentTemplateVersionVersion")})});
            // sqlSelectCommand2
            this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@processID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@invokerConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "AbortedProcessInvokerConsumerID")});
            // getAbortedProcessListItemByInstanceIDAdapter
            this.getAbortedProcessListItemByInstanceIDAdapter.SelectCommand = this.sqlSelectCommand5;
            this.getAbortedProcessListItemByInstanceIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "AbortedProcessListItem", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessID", "AbortedProcessID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceCreatedOn", "eDocumentInstanceCreatedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceSubmittedOn", "eDocumentInstanceSubmittedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceReferenceNumber", "eDocumentInstanceReferenceNumber"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessName", "ProcessName"),
                                new global::System.Data.Common.DataColumnMapping("ProcessComment", "ProcessComment"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemID", "EventLogItemID"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemSource", "EventLogItemSource"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemStackTrace", "EventLogItemStackTrace"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemDescription", "EventLogItemDescription"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessAbortedOn", "AbortedProcessAbortedOn"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessLastSuccessfulActionID", "AbortedProcessLastSuccessfulActionID"),
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessInvokerConsumerID", "AbortedProcessInvokerConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceSavedOn", "eDocumentInstanceSavedOn"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionVersion", "eDocumentTemplateVersionVersion")})});
            // sqlSelectCommand5
            this.sqlSelectCommand5.CommandText = resources.GetString("sqlSelectCommand5.CommandText");
            this.sqlSelectCommand5.Connection = this.sqlConnection1;
            this.sqlSelectCommand5.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentInstanceID")});
        }

        public global::eDocument.Server.Model.eDocumentDataSet GetAll() {
            Server.Model.eDocumentDataSet dataSet = new Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.abortedProcessListItemAdapter.Fill(dataSet);
            return dataSet;
        }

        public Server.Model.eDocumentDataSet GetByProcessID(System.Guid processID, System.Guid invokerConsumerID) {
            Server.Model.eDocumentDataSet dataSet = new Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getAbortedProcessListItemByProcessIDAdapter.SelectCommand.Parameters["@processID"].Value = ((object)(processID));
            this.getAbortedProcessListItemByProcessIDAdapter.SelectCommand.Parameters["@invokerConsumerID"].Value = ((object)(invokerConsumerID));
            this.getAbortedProcessListItemByProcessIDAdapter.Fill(dataSet);
            return dataSet;
        }

        public Server.Model.eDocumentDataSet GetByIntanceID(System.Guid instanceID) {
            Server.Model.eDocumentDataSet dataSet = new Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getAbortedProcessListItemByInstanceIDAdapter.SelectCommand.Parameters["@eDocumentInstanceID"].Value = ((object)(instanceID));
            this.getAbortedProcessListItemByInstanceIDAdapter.Fill(dataSet);
            return dataSet;
        }
    }
}
