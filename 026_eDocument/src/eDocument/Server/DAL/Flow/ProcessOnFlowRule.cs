/*
 * Data-access component for the ProcessOnFlowRule table and the ProcessOnFlowRuleView view, built
 * from SqlDataAdapters whose commands all share one SqlConnection. The constructors build the
 * adapters, then replace the connection string with the configured DatabaseConnectionString, so
 * that value must be set before construction. The three read methods each fill a new
 * eDocumentDataSet with constraint checking off. Update writes inserts, changes and deletions in
 * the ProcessOnFlowRule table back through the main adapter.
 */
namespace eDocument.Server.DAL.Flow {
    
    
    public class ProcessOnFlowRule : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter processOnFlowRuleAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;

        private global::System.Data.SqlClient.SqlConnection sqlConnection1;

        private global::System.Data.SqlClient.SqlDataAdapter getProcessOnFlowRuleByFlowRuleID;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand4;

        private global::System.Data.SqlClient.SqlDataAdapter getByProcessOnFlowRuleID;

        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand;

        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand;

        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand;

        private global::System.Data.SqlClient.SqlDataAdapter getVIEWbyFlowRuleId;

        private global::System.Data.SqlClient.SqlCommand sqlCommand1;

        private global::System.ComponentModel.Container components = null;


        #region Constructors

        /// <summary>
        /// This constructor adds the component to the container and uses the configured connection
        /// string.
        /// </summary>
        public ProcessOnFlowRule(global::System.ComponentModel.IContainer container) {
            // Registering with the container lets the container dispose this component.
            container.Add(this);
            this.InitializeComponent();
            // Replaces the connection string assigned in InitializeComponent.
            sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public ProcessOnFlowRule() {
            this.InitializeComponent();
            sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires four adapters. processOnFlowRuleAdapter and getByProcessOnFlowRuleID each have
        /// select, insert, update and delete commands. The by-FlowRule adapter and the view adapter
        /// have a select only. Update and delete match rows on the original ProcessOnFlowRuleID,
        /// and both update command texts come from the component's resources.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessOnFlowRule));
            this.processOnFlowRuleAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getProcessOnFlowRuleByFlowRuleID = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand4 = new global::System.Data.SqlClient.SqlCommand();
            this.getByProcessOnFlowRuleID = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this.getVIEWbyFlowRuleId = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new global::System.Data.SqlClient.SqlCommand();
            // 
            // processOnFlowRuleAdapter
            // 
            this.processOnFlowRuleAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.processOnFlowRuleAdapter.InsertCommand = this.sqlInsertCommand1;
            this.processOnFlowRuleAdapter.SelectCommand = this.sqlSelectCommand1;
            this.processOnFlowRuleAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ProcessOnFlowRule", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ProcessOnFlowRuleID", "ProcessOnFlowRuleID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("FlowRuleID", "FlowRuleID"),
                                new global::System.Data.Common.DataColumnMapping("TargetEndpointId", "TargetEndpointId")})});
            this.processOnFlowRuleAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [ProcessOnFlowRule] WHERE (([ProcessOnFlowRuleID] = @Original_ProcessOn" +
                "FlowRuleID))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@Original_ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ProcessOnFlowRuleID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [ProcessOnFlowRule] ([ProcessOnFlowRuleID], [ProcessID], [FlowRuleID]" +
                ", [TargetEndpointId]) VALUES (@ProcessOnFlowRuleID, @ProcessID, @FlowRuleID, @Ta" +
                "rgetEndpointId)";
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessOnFlowRuleID"),
                        new global::System.Data.SqlClient.SqlParameter("@ProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@FlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "FlowRuleID"),
                        new global::System.Data.SqlClient.SqlParameter("@TargetEndpointId", global::System.Data.SqlDbType.UniqueIdentifier, 0, "TargetEndpointId")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     ProcessOnFlowRule.*\r\nFROM         ProcessOnFlowRule";
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessOnFlowRuleID"),
                        new global::System.Data.SqlClient.SqlParameter("@ProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@FlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "FlowRuleID"),
                        new global::System.Data.SqlClient.SqlParameter("@TargetEndpointId", global::System.Data.SqlDbType.UniqueIdentifier, 0, "TargetEndpointId"),
                        new global::System.Data.SqlClient.SqlParameter("@Original_ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ProcessOnFlowRuleID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // getProcessOnFlowRuleByFlowRuleID
            // 
            this.getProcessOnFlowRuleByFlowRuleID.SelectCommand = this.sqlSelectCommand2;
            this.getProcessOnFlowRuleByFlowRuleID.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ProcessOnFlowRule", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ProcessOnFlowRuleID", "ProcessOnFlowRuleID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("FlowRuleID", "FlowRuleID"),
                                new global::System.Data.Common.DataColumnMapping("TargetEndpointId", "TargetEndpointId")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT     ProcessOnFlowRuleID, ProcessID, FlowRuleID, TargetEndpointId\r\nFROM    " +
                "     ProcessOnFlowRule\r\nWHERE     (FlowRuleID = @flowRuleID)";
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@flowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "FlowRuleID")});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "SELECT     ProcessOnFlowRuleID, ProcessID, FlowRuleID, TargetEndpointId\r\nFROM    " +
                "     ProcessOnFlowRule\r\nWHERE     (ProcessOnFlowRuleID = @ProcessOnFlow" +
                "RuleID)";
            this.sqlSelectCommand4.Connection = this.sqlConnection1;
            this.sqlSelectCommand4.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ProcessOnFlowRuleID")});
            // 
            // getByProcessOnFlowRuleID
            // 
            this.getByProcessOnFlowRuleID.DeleteCommand = this.sqlDeleteCommand;
            this.getByProcessOnFlowRuleID.InsertCommand = this.sqlInsertCommand;
            this.getByProcessOnFlowRuleID.SelectCommand = this.sqlSelectCommand4;
            this.getByProcessOnFlowRuleID.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ProcessOnFlowRule", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ProcessOnFlowRuleID", "ProcessOnFlowRuleID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("FlowRuleID", "FlowRuleID"),
                                new global::System.Data.Common.DataColumnMapping("TargetEndpointId", "TargetEndpointId")})});
            this.getByProcessOnFlowRuleID.UpdateCommand = this.sqlUpdateCommand;
            // 
            // sqlDeleteCommand
            // 
            this.sqlDeleteCommand.CommandText = "DELETE FROM [ProcessOnFlowRule] WHERE (([ProcessOnFlowRuleID] = @Original_ProcessOn" +
                "FlowRuleID))";
            this.sqlDeleteCommand.Connection = this.sqlConnection1;
            this.sqlDeleteCommand.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@Original_ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ProcessOnFlowRuleID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand
            // 
            this.sqlInsertCommand.CommandText = "INSERT INTO [ProcessOnFlowRule] ([ProcessOnFlowRuleID], [ProcessID], [FlowRuleID]" +
                ", [TargetEndpointId]) VALUES (@ProcessOnFlowRuleID, @ProcessID, @FlowRuleID, @Ta" +
                "rgetEndpointId)";
            this.sqlInsertCommand.Connection = this.sqlConnection1;
            this.sqlInsertCommand.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessOnFlowRuleID"),
                        new global::System.Data.SqlClient.SqlParameter("@ProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@FlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "FlowRuleID"),
                        new global::System.Data.SqlClient.SqlParameter("@TargetEndpointId", global::System.Data.SqlDbType.UniqueIdentifier, 0, "TargetEndpointId")});
            // 
            // sqlUpdateCommand
            // 
            this.sqlUpdateCommand.CommandText = resources.GetString("sqlUpdateCommand.CommandText");
            this.sqlUpdateCommand.Connection = this.sqlConnection1;
            this.sqlUpdateCommand.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessOnFlowRuleID"),
                        new global::System.Data.SqlClient.SqlParameter("@ProcessID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ProcessID"),
                        new global::System.Data.SqlClient.SqlParameter("@FlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "FlowRuleID"),
                        new global::System.Data.SqlClient.SqlParameter("@TargetEndpointId", global::System.Data.SqlDbType.UniqueIdentifier, 0, "TargetEndpointId"),
                        new global::System.Data.SqlClient.SqlParameter("@Original_ProcessOnFlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ProcessOnFlowRuleID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // getVIEWbyFlowRuleId
            // 
            this.getVIEWbyFlowRuleId.SelectCommand = this.sqlCommand1;
            this.getVIEWbyFlowRuleId.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ProcessOnFlowRuleView", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ProcessOnFlowRuleID", "ProcessOnFlowRuleID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                                new global::System.Data.Common.DataColumnMapping("ProcessName", "ProcessName"),
                                new global::System.Data.Common.DataColumnMapping("TargetEndpointId", "TargetEndpointId"),
                                new global::System.Data.Common.DataColumnMapping("EndpointName", "EndpointName"),
                                new global::System.Data.Common.DataColumnMapping("FlowRuleID", "FlowRuleID")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "SELECT     ProcessOnFlowRuleID, ProcessID, ProcessName, TargetEndpointId, Endpo" +
                "intName, FlowRuleID\r\nFROM         ProcessOnFlowRuleView\r\nWHERE     (Flow" +
                "RuleID = @FlowRuleID)";
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@FlowRuleID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "FlowRuleID")});

        }

        /// <summary>
        /// Gets the ProcessOnFlowRule rows of a specific FlowRule.
        /// </summary>
        public Model.eDocumentDataSet GetByFlowRuleID(System.Guid flowRuleID) {
            // A new dataset per call, so results from earlier calls are never merged in.
            Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
            // Constraint checking is off so rows can be loaded without their related parent rows
            // in the typed dataset.
            ds.EnforceConstraints = false;

            // The parameter lives on the command kept by this component, so each call overwrites
            // the value set by the previous one.
            this.getProcessOnFlowRuleByFlowRuleID.SelectCommand.Parameters["@flowRuleID"].Value = flowRuleID;
            this.getProcessOnFlowRuleByFlowRuleID.Fill(ds);
            return ds;

        }
        /// <summary>
        /// Gets the ProcessOnFlowRuleView rows of a specific FlowRule.
        /// </summary>
        public Model.eDocumentDataSet GetViewByFlowRuleID(System.Guid flowRuleID) {
            Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
            ds.EnforceConstraints = false;

            // Rows land in the ProcessOnFlowRuleView table of the dataset, as set by the adapter's
            // table mapping, and carry ProcessName and EndpointName besides the IDs.
            this.getVIEWbyFlowRuleId.SelectCommand.Parameters["@FlowRuleID"].Value = flowRuleID;
            this.getVIEWbyFlowRuleId.Fill(ds);
            return ds;

        }

        /// <summary>
        /// Returns a specific ProcessOnFlowRule class.
        /// </summary>
        public Model.eDocumentDataSet GetByProcessOnFlowRuleID(System.Guid processOnFlowRuleID) {
            Model.eDocumentDataSet ds = new global::eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;

            this.getByProcessOnFlowRuleID.SelectCommand.Parameters["@ProcessOnFlowRuleID"].Value = processOnFlowRuleID;
            this.getByProcessOnFlowRuleID.Fill(ds);
            return ds;

        }

        /// <summary>
        /// Updates the database rows with new (modified) values from the dataset.
        /// </summary>
        public void Update(Model.eDocumentDataSet ds) {
            // Only the ProcessOnFlowRule table is written; update and delete match on the original
            // ProcessOnFlowRuleID, and view rows in the dataset are not saved.
            processOnFlowRuleAdapter.Update(ds.ProcessOnFlowRule);

        }
    }
}
