/*
 * Loads and saves ParameterOnAction rows in the typed eDocumentDataSet through SQL Server. One
 * adapter holds the insert, update and delete commands that Update uses. Three lookup adapters
 * each fill a new dataset. Every command shares one connection. Its connection string is replaced
 * with the configured value right after InitializeComponent runs. Each lookup writes its arguments
 * into its adapter's command parameters and then calls Fill.
 */
namespace eDocument.Server.DAL {
    using System;
    
    
    public class ParameterOnAction : global::System.ComponentModel.Component, BLL.Processing.Actions.IParameterOnActionRepository {
        
        private global::System.Data.SqlClient.SqlDataAdapter parameterOnActionAdapter;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        
        private global::System.Data.SqlClient.SqlConnection connection;
        
        private global::System.Data.SqlClient.SqlDataAdapter getParameterOnActionByActionIDAdapter;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        
        private global::System.Data.SqlClient.SqlDataAdapter getParameterOnActionByParameterValueAdapter;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        
        private global::System.Data.SqlClient.SqlDataAdapter getByParameterIDAdapter;
        
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// This overload also adds the instance to the container, so the instance is disposed along
        /// with the container.
        /// </summary>
        public ParameterOnAction(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>
        /// InitializeComponent assigns a fixed connection string, so the configured one must be set
        /// after it.
        /// </summary>
        public ParameterOnAction() {
            this.InitializeComponent();
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The delete and update commands match rows on the Original version of
        /// ParameterOnActionID. A row whose key was edited in memory therefore still targets its
        /// stored row.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterOnAction));
            this.parameterOnActionAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getParameterOnActionByActionIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getParameterOnActionByParameterValueAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand4 = new global::System.Data.SqlClient.SqlCommand();
            this.getByParameterIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            // parameterOnActionAdapter
            this.parameterOnActionAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.parameterOnActionAdapter.InsertCommand = this.sqlInsertCommand1;
            this.parameterOnActionAdapter.SelectCommand = this.sqlSelectCommand1;
            this.parameterOnActionAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ParameterOnAction", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ParameterOnActionID", "ParameterOnActionID"),
                                new global::System.Data.Common.DataColumnMapping("ParameterID", "ParameterID"),
                                new global::System.Data.Common.DataColumnMapping("ActionID", "ActionID"),
                                new global::System.Data.Common.DataColumnMapping("ParameterValue", "ParameterValue")})});
            this.parameterOnActionAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // sqlDeleteCommand1
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [ParameterOnAction] WHERE (([ParameterOnActionID] = @Original_Paramet" +
                "erOnActionID))";
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@Original_ParameterOnActionID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "ParameterOnActionID", global::System.Data.DataRowVersion.Original, null)});
            // connection
            this.connection.ConnectionString = "Data Source=ws01.example\\SQLEXPRESS;Initial Catalog=eDocument.Server;Integrated Sec" +
                "urity=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // sqlInsertCommand1
            this.sqlInsertCommand1.CommandText = "INSERT INTO [ParameterOnAction] ([ParameterOnActionID], [ParameterID], [ActionID" +
                "], [ParameterValue]) VALUES (@ParameterOnActionID, @ParameterID, @ActionID, @Par" +
                "ameterValue)";
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ParameterOnActionID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ParameterOnActionID"),
                        new global::System.Data.SqlClient.SqlParameter("@ParameterID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ParameterID"),
                        new global::System.Data.SqlClient.SqlParameter("@ActionID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ActionID"),
                        new global::System.Data.SqlClient.SqlParameter("@ParameterValue", global::System.Data.SqlDbType.Text, 0, "ParameterValue")});
            // sqlSelectCommand1
            this.sqlSelectCommand1.CommandText = "SELECT        ParameterOnAction.*\r\nFROM            ParameterOnAction";
            this.sqlSelectCommand1.Connection = this.connection;
            // sqlUpdateCommand1
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ParameterOnActionID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ParameterOnActionID"),
                        new global::System.Data.SqlClient.SqlParameter("@ParameterID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ParameterID"),
                        new global::System.Data.SqlClient.SqlParameter("@ActionID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ActionID"),
                        new global::System.Data.SqlClient.SqlParameter("@ParameterValue", global::System.Data.SqlDbType.Text, 0, "ParameterValue"),
                        new global::System.Data.SqlClient.SqlParameter("@Original_ParameterOnActionID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "ParameterOnActionID", global::System.Data.DataRowVersion.Original, null)});
            // getParameterOnActionByActionIDAdapter
            this.getParameterOnActionByActionIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getParameterOnActionByActionIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ParameterOnAction", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ParameterOnActionID", "ParameterOnActionID"),
                                new global::System.Data.Common.DataColumnMapping("ParameterID", "ParameterID"),
                                new global::System.Data.Common.DataColumnMapping("ActionID", "ActionID"),
                                new global::System.Data.Common.DataColumnMapping("ParameterValue", "ParameterValue")})});
            // sqlSelectCommand2
            this.sqlSelectCommand2.CommandText = "[ParameterOnAction_GetByActionID]";
            this.sqlSelectCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@actionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ActionID")});
            // getParameterOnActionByParameterValueAdapter
            this.getParameterOnActionByParameterValueAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getParameterOnActionByParameterValueAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ParameterOnAction", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ParameterOnActionID", "ParameterOnActionID"),
                                new global::System.Data.Common.DataColumnMapping("ParameterID", "ParameterID"),
                                new global::System.Data.Common.DataColumnMapping("ActionID", "ActionID"),
                                new global::System.Data.Common.DataColumnMapping("ParameterValue", "ParameterValue")}),
                        new global::System.Data.Common.DataTableMapping("Table1", "Action")});
            // sqlSelectCommand3
            this.sqlSelectCommand3.CommandText = "[ParameterOnAction_GetByParameterValue]";
            this.sqlSelectCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@parameterValue", global::System.Data.SqlDbType.Text, 0, "ParameterValue")});
            // sqlSelectCommand4
            this.sqlSelectCommand4.CommandText = @"SELECT        ParameterOnActionID, ParameterID, ActionID, ParameterValue
FROM            ParameterOnAction
WHERE        (ParameterID = @parameterID) AND (ActionID = @actionID)";
            this.sqlSelectCommand4.Connection = this.connection;
            this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@parameterID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ParameterID"),
                        new global::System.Data.SqlClient.SqlParameter("@actionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ActionID")});
            // getByParameterIDAdapter
            this.getByParameterIDAdapter.SelectCommand = this.sqlSelectCommand4;
            this.getByParameterIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ParameterOnAction", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ParameterOnActionID", "ParameterOnActionID"),
                                new global::System.Data.Common.DataColumnMapping("ParameterID", "ParameterID"),
                                new global::System.Data.Common.DataColumnMapping("ActionID", "ActionID"),
                                new global::System.Data.Common.DataColumnMapping("ParameterValue", "ParameterValue")})});
        }
        
        /// <summary>
        /// For each ParameterOnAction row, the adapter runs the insert, update or delete command
        /// based on the row's state.
        /// </summary>
        public void Update(Model.eDocumentDataSet ds) {
            this.parameterOnActionAdapter.Update(ds);
        }
        
        public Model.eDocumentDataSet GetByActionID(System.Guid actionID) {
            Model.eDocumentDataSet dataSet = new Model.eDocumentDataSet();

            // Constraints are switched off because only ParameterOnAction rows are loaded. Rows in
            // related tables of the dataset are absent.
            dataSet.EnforceConstraints = false;

            this.getParameterOnActionByActionIDAdapter.SelectCommand.Parameters["@actionID"].Value = ((System.Guid)(actionID));
            this.getParameterOnActionByActionIDAdapter.Fill(dataSet);

            return dataSet;
        }
        
        public Model.eDocumentDataSet GetByParameterValue(string parameterValue) {
            Model.eDocumentDataSet dataSet = new Model.eDocumentDataSet();

            dataSet.EnforceConstraints = false;

            this.getParameterOnActionByParameterValueAdapter.SelectCommand.Parameters["@parameterValue"].Value = ((string)(parameterValue));
            // The mapping from Table1 to Action means a second result set from this procedure
            // fills the Action table.
            this.getParameterOnActionByParameterValueAdapter.Fill(dataSet);

            return dataSet;
        }
        
        public Model.eDocumentDataSet.ParameterOnActionRow GetByParameterIDAndActionID(System.Guid parameterID, System.Guid actionID) {
            Model.eDocumentDataSet dataSet = new Model.eDocumentDataSet();

            dataSet.EnforceConstraints = false;
            Model.eDocumentDataSet.ParameterOnActionRow parameterOnActionRow = null;
            
            this.getByParameterIDAdapter.SelectCommand.Parameters["@parameterID"].Value = ((System.Guid)(parameterID));
            this.getByParameterIDAdapter.SelectCommand.Parameters["@actionID"].Value = ((System.Guid)(actionID));
            this.getByParameterIDAdapter.Fill(dataSet);

            // Returns null when no row matches. If several rows match, only the first is returned.
            if (dataSet.ParameterOnAction.Count != 0)
            {
                parameterOnActionRow = dataSet.ParameterOnAction[0];
            }

            return parameterOnActionRow;
        }
    }
}
