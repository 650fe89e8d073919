namespace eDocument.Server.DAL {
    using System;


    public class AbortedProcess : System.ComponentModel.Component {

        private global::System.Data.SqlClient.SqlDataAdapter abortedProcessAdapter;

        private global::System.Data.SqlClient.SqlConnection connection;

        private global::System.Data.SqlClient.SqlDataAdapter getAbortedProcessByAbortedProcessIDAdapter;

        private global::System.Data.SqlClient.SqlDataAdapter getAbortedProcessesByConsumerIDAdapter;

        private global::System.Data.SqlClient.SqlDataAdapter getAbortedProcessByProcessIDAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand3;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand4;

        private System.ComponentModel.Container components = null;

        public AbortedProcess(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public AbortedProcess() {
            this.InitializeComponent();
            this.connection.ConnectionString = Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(AbortedProcess));
            this.abortedProcessAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getAbortedProcessByAbortedProcessIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.getAbortedProcessesByConsumerIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getAbortedProcessByProcessIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new global::System.Data.SqlClient.SqlCommand();
            // abortedProcessAdapter
            this.abortedProcessAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.abortedProcessAdapter.InsertCommand = this.sqlInsertCommand1;
            this.abortedProcessAdapter.SelectCommand = this.sqlSelectCommand1;
            this.abortedProcessAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "AbortedProcess", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessID", "AbortedProcessID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemID", "EventLogItemID"),
                                new global::System.Data.Common.DataColumnMapping("AbortedOn", "AbortedOn"),
                                new global::System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new global::System.Data.Common.DataColumnMapping("LastSuccessfulActionID", "LastSuccessfulActionID"),
                                new global::System.Data.Common.DataColumnMapping("LastSuccessfulActionIndex", "LastSuccessfulActionIndex"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("InvokerConsumerID", "InvokerConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("Description", "Description"),
                                new global::System.Data.Common.DataColumnMapping("StackTrace", "StackTrace"),
                                new global::System.Data.Common.DataColumnMapping("Source", "Source"),
                                new global::System.Data.Common.DataColumnMapping("ExecutedActions", "ExecutedActions"),
                                new global::System.Data.Common.DataColumnMapping("EndpointName", "EndpointName")})});
            this.abortedProcessAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // sqlDeleteCommand1
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [AbortedProcess] WHERE (([AbortedProcessID] = @Original_AbortedProces" +
    "sID))";
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@Original_AbortedProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "AbortedProcessID", global::System.Data.DataRowVersion.Original, null)});
            // connection
            this.connection.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=T" +
    "rue";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // sqlInsertCommand1
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@AbortedProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "AbortedProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentInstanceID"),
                        new global::System.Data.SqlClient.SqlParameter("@ProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@EventLogItemID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "EventLogItemID"),
                        new global::System.Data.SqlClient.SqlParameter("@AbortedOn", global::System.Data.SqlDbType.DateTime, 0, "AbortedOn"),
                        new global::System.Data.SqlClient.SqlParameter("@Comment", global::System.Data.SqlDbType.VarChar, 0, "Comment"),
                        new global::System.Data.SqlClient.SqlParameter("@LastSuccessfulActionID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "LastSuccessfulActionID"),
                        new global::System.Data.SqlClient.SqlParameter("@LastSuccessfulActionIndex", global::System.Data.SqlDbType.Int, 0, "LastSuccessfulActionIndex"),
                        new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
                        new global::System.Data.SqlClient.SqlParameter("@InvokerConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "InvokerConsumerID"),
                        new global::System.Data.SqlClient.SqlParameter("@Description", global::System.Data.SqlDbType.Text, 0, "Description"),
                        new global::System.Data.SqlClient.SqlParameter("@StackTrace", global::System.Data.SqlDbType.Text, 0, "StackTrace"),
                        new global::System.Data.SqlClient.SqlParameter("@Source", global::System.Data.SqlDbType.Text, 0, "Source"),
                        new global::System.Data.SqlClient.SqlParameter("@ExecutedActions", global::System.Data.SqlDbType.VarChar, 0, "ExecutedActions"),
                        new global::System.Data.SqlClient.SqlParameter("@EndpointName", global::System.Data.SqlDbType.VarChar, 0, "EndpointName")});
            // sqlSelectCommand1
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.connection;
            // sqlUpdateCommand1
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@AbortedProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "AbortedProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentInstanceID"),
                        new global::System.Data.SqlClient.SqlParameter("@ProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@EventLogItemID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "EventLogItemID"),
                        new global::System.Data.SqlClient.SqlParameter("@AbortedOn", global::System.Data.SqlDbType.DateTime, 0, "AbortedOn"),
                        new global::System.Data.SqlClient.SqlParameter("@Comment", global::System.Data.SqlDbType.VarChar, 0, "Comment"),
                        new global::System.Data.SqlClient.SqlParameter("@LastSuccessfulActionID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "LastSuccessfulActionID"),
                        new global::System.Data.SqlClient.SqlParameter("@LastSuccessfulActionIndex", global::System.Data.SqlDbType.Int, 0, "LastSuccessfulActionIndex"),
                        new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
                        new global::System.Data.SqlClient.SqlParameter("@InvokerConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "InvokerConsumerID"),
                        new global::System.Data.SqlClient.SqlParameter("@Description", global::System.Data.SqlDbType.Text, 0, "Description"),
                        new global::System.Data.SqlClient.SqlParameter("@StackTrace", global::System.Data.SqlDbType.Text, 0, "StackTrace"),
                        new global::System.Data.SqlClient.SqlParameter("@Source", global::System.Data.SqlDbType.Text, 0, "Source"),
                        new global::System.Data.SqlClient.SqlParameter("@ExecutedActions", global::System.Data.SqlDbType.VarChar, 0, "ExecutedActions"),
                        new global::System.Data.SqlClient.SqlParameter("@EndpointName", global::System.Data.SqlDbType.VarChar, 0, "EndpointName"),
                        new global::System.Data.SqlClient.SqlParameter("@Original_AbortedProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "AbortedProcessID", global::System.Data.DataRowVersion.Original, null)});
            // getAbortedProcessByAbortedProcessIDAdapter
            this.getAbortedProcessByAbortedProcessIDAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getAbortedProcessByAbortedProcessIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "AbortedProcess", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessID", "AbortedProcessID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemID", "EventLogItemID"),
                                new global::System.Data.Common.DataColumnMapping("AbortedOn", "AbortedOn"),
                                new global::System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new global::System.Data.Common.DataColumnMapping("LastSuccessfulActionID", "LastSuccessfulActionID"),
                                new global::System.Data.Common.DataColumnMapping("LastSuccessfulActionIndex", "LastSuccessfulActionIndex"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("InvokerConsumerID", "InvokerConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("Description", "Description"),
                                new global::System.Data.Common.DataColumnMapping("StackTrace", "StackTrace"),
                                new global::System.Data.Common.DataColumnMapping("Source", "Source"),
                                new global::System.Data.Common.DataColumnMapping("ExecutedActions", "ExecutedActions"),
                                new global::System.Data.Common.DataColumnMapping("EndpointName", "EndpointName")})});
            // sqlSelectCommand3
            this.sqlSelectCommand3.CommandText = resources.GetString("sqlSelectCommand3.CommandText");
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@AbortedProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "AbortedProcessID")});
            // getAbortedProcessesByConsumerIDAdapter
            this.getAbortedProcessesByConsumerIDAdapter.MissingMappingAction = global::System.Data.MissingMappingAction.Error;
            this.getAbortedProcessesByConsumerIDAdapter.MissingSchemaAction = global::System.Data.MissingSchemaAction.Error;
            this.getAbortedProcessesByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getAbortedProcessesByConsumerIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "AbortedProcesses", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("Count", "Count"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                                new global::System.Data.Common.DataColumnMapping("ProcessName", "ProcessName"),
                                new global::System.Data.Common.DataColumnMapping("InvokerConsumerID", "InvokerConsumerID")})});
            // sqlSelectCommand2
            this.sqlSelectCommand2.CommandText = "SELECT        ProcessID, ConsumerID, Count, ConsumerUsername, ConsumerName, ProcessName, InvokerConsumerID\r\n" +
    "FROM            AbortedProcesses\r\n" +
    "WHERE        (ConsumerID = @ConsumerID)";
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID")});
            // getAbortedProcessByProcessIDAdapter
            this.getAbortedProcessByProcessIDAdapter.SelectCommand = this.sqlSelectCommand4;
            this.getAbortedProcessByProcessIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "AbortedProcess", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("AbortedProcessID", "AbortedProcessID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("EventLogItemID", "EventLogItemID"),
                                new global::System.Data.Common.DataColumnMapping("AbortedOn", "AbortedOn"),
                                new global::System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new global::System.Data.Common.DataColumnMapping("LastSuccessfulActionID", "LastSuccessfulActionID"),
                                new global::System.Data.Common.DataColumnMapping("LastSuccessfulActionIndex", "LastSuccessfulActionIndex"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("InvokerConsumerID", "InvokerConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("Description", "Description"),
                                new global::System.Data.Common.DataColumnMapping("StackTrace", "StackTrace"),
                                new global::System.Data.Common.DataColumnMapping("Source", "Source"),
                                new global::System.Data.Common.DataColumnMapping("ExecutedActions", "ExecutedActions"),
                                new global::System.Data.Common.DataColumnMapping("EndpointName", "EndpointName")})});
            // sqlSelectCommand4
            this.sqlSelectCommand4.CommandText = resources.GetString("sqlSelectCommand4.CommandText");
            this.sqlSelectCommand4.Connection = this.connection;
            this.sqlSelectCommand4.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ProcessID")});
        }

        public void Update(Server.Model.eDocumentDataSet ds) {
            this.abortedProcessAdapter.Update(ds);
        }

        public Server.Model.eDocumentDataSet GetByConsumerID(System.Guid consumerID) {
            Server.Model.eDocumentDataSet dataSet = new Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getAbortedProcessesByConsumerIDAdapter.SelectCommand.Parameters["@consumerID"].Value = ((object)(consumerID));
            this.getAbortedProcessesByConsumerIDAdapter.Fill(dataSet);
            return dataSet;
        }

        public Server.Model.eDocumentDataSet GetByProcessID(System.Guid processID) {
            Server.Model.eDocumentDataSet dataSet = new Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getAbortedProcessByProcessIDAdapter.SelectCommand.Parameters["@processID"].Value = ((object)(processID));
            this.getAbortedProcessByProcessIDAdapter.Fill(dataSet);
            return dataSet;
        }

        public Server.Model.eDocumentDataSet.AbortedProcessRow GetByAbortedProcessID(System.Guid abortedProcessID) {
            Server.Model.eDocumentDataSet dataSet = new Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            Server.Model.eDocumentDataSet.AbortedProcessRow result = null;
            this.getAbortedProcessByAbortedProcessIDAdapter.SelectCommand.Parameters["@abortedProcessID"].Value = ((object)(abortedProcessID));
            this.getAbortedProcessByAbortedProcessIDAdapter.Fill(dataSet);
            if ((dataSet.AbortedProcess.Count != 0)) {
                result = ((Server.Model.eDocumentDataSet.AbortedProcessRow)(dataSet.AbortedProcess[0]));
            }
            return result;
        }
    }
}
