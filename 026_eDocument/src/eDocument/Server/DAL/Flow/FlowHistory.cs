/*
 * Reads and writes flow history rows in SQL Server through ADO.NET data adapters that share one
 * connection. Both constructors build the adapters and commands in InitializeComponent and then
 * point the connection at the configured database. Update sends added, changed and deleted
 * FlowHistory rows back through the insert, update and delete commands. GetByFlowObjectId fills a
 * fresh dataset from the history view query instead, mapping its result to the FlowHistoryView
 * table.
 */
namespace eDocument.Server.DAL.Flow
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using Model;

    /// <summary>
    /// Represents a component that is the history of a flow operations.
    /// </summary>
    public class FlowHistory : System.ComponentModel.Component
    {
        #region Declarations

        /// <summary>
        /// SqlCommand designer property.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        /// <summary>
        /// SqlCommand designer property.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;

        /// <summary>
        /// SqlCommand designer property.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

        /// <summary>
        /// SqlCommand designer property.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;

        /// <summary>
        /// SqlDataAdapter designer property.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter FlowHistoryAdapter;

        /// <summary>
        /// SqlConnection designer property.
        /// </summary>
        private System.Data.SqlClient.SqlConnection sqlConnection1;

        /// <summary>
        /// SqlCommand designer property.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;

        /// <summary>
        /// SqlDataAdapter designer property.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter getByFlowObjectId;

        /// <summary>
        /// SqlDataAdapter designer property.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter getHISTORYVIEWbyFlowObjectId;

        /// <summary>
        /// SqlCommand designer property.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion Declarations

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FlowHistory"/> class.
        /// </summary>
        public FlowHistory(System.ComponentModel.IContainer container)
        {
            //Code added to use above created container
            container.Add(this);

            // InitializeComponent must run first, because it creates sqlConnection1; before it
            // runs, the next line would hit a null field.
            InitializeComponent();
            // Replaces the connection string set at design time with the configured one, so all
            // the commands, which share this connection, reach the configured database.
            sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlowHistory"/> class.
        /// </summary>
        public FlowHistory()
        {
            this.InitializeComponent();
            
            // Same override as in the container constructor; without it the commands would keep
            // the designer's connection string.
            sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Clean up any resource being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases the child components; a finalizer call
            // (disposing false) skips them and goes straight to the base class.
            if(disposing)
            {
                // components stays null unless something assigns it, so the check prevents a null
                // dereference.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Updates the dataset with info for the flow history.
        /// </summary>
        /// <param name="ds">The dataset with data for updating.</param>
        public void Update(eDocumentDataSet ds)
        {
            // Update the values in the database
            this.FlowHistoryAdapter.Update(ds);
        }

        /// <summary>
        /// Gets the Flow history info by a flow object id.
        /// </summary>
        /// <param name="flowObjectId">A flow object id to be looking for.</param>
        /// <returns></returns>
        public eDocumentDataSet GetByFlowObjectId(Guid flowObjectId)
        {
            // A new dataset per call means results from earlier calls never mix into this one.
            eDocumentDataSet ds = new eDocumentDataSet();
            // Turns constraint checking off so that view rows filled into the typed dataset do not
            // throw on key or relation rules while Fill runs.
            ds.EnforceConstraints = false;

            // Sets the flow object id on the view query's single parameter before each Fill; the
            // previous call's value stays until it is overwritten here.
            this.getHISTORYVIEWbyFlowObjectId.SelectCommand.Parameters["@FlowObjectId"].Value = flowObjectId;
            // Fill opens the connection if it is closed and closes it afterwards, and the "Table"
            // mapping routes the rows into FlowHistoryView.
            this.getHISTORYVIEWbyFlowObjectId.Fill(ds);

            // The caller receives the dataset still with EnforceConstraints set to false.
            return ds;
        }

        #endregion Methods

        /// <summary>
        /// This method is required for Auto-Generated Designer support - do not modify.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowHistory));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.FlowHistoryAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getByFlowObjectId = new System.Data.SqlClient.SqlDataAdapter();
            this.getHISTORYVIEWbyFlowObjectId = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=Tr" +
    "ue";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     FlowHistory.*\r\nFROM         FlowHistory";
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowHistoryID", System.Data.SqlDbType.UniqueIdentifier, 0, "FlowHistoryID"),
            new System.Data.SqlClient.SqlParameter("@FlowObjectID", System.Data.SqlDbType.UniqueIdentifier, 0, "FlowObjectID"),
            new System.Data.SqlClient.SqlParameter("@ToFlowStatusID", System.Data.SqlDbType.UniqueIdentifier, 0, "ToFlowStatusID"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.Text, 0, "Comment"),
            new System.Data.SqlClient.SqlParameter("@ADManager", System.Data.SqlDbType.Text, 0, "ADManager"),
            new System.Data.SqlClient.SqlParameter("@LoggedInUsername", System.Data.SqlDbType.Text, 0, "LoggedInUsername"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@FromFlowStatusID", System.Data.SqlDbType.UniqueIdentifier, 0, "FromFlowStatusID"),
            new System.Data.SqlClient.SqlParameter("@FromFlowEndpointID", System.Data.SqlDbType.UniqueIdentifier, 0, "FromFlowEndpointID"),
            new System.Data.SqlClient.SqlParameter("@ToFlowEndpointID", System.Data.SqlDbType.UniqueIdentifier, 0, "ToFlowEndpointID"),
            new System.Data.SqlClient.SqlParameter("@FlowRuleType", System.Data.SqlDbType.VarChar, 0, "FlowRuleType"),
            new System.Data.SqlClient.SqlParameter("@FlowRuleID", System.Data.SqlDbType.UniqueIdentifier, 0, "FlowRuleID")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowHistoryID", System.Data.SqlDbType.UniqueIdentifier, 0, "FlowHistoryID"),
            new System.Data.SqlClient.SqlParameter("@FlowObjectID", System.Data.SqlDbType.UniqueIdentifier, 0, "FlowObjectID"),
            new System.Data.SqlClient.SqlParameter("@ToFlowStatusID", System.Data.SqlDbType.UniqueIdentifier, 0, "ToFlowStatusID"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.Text, 0, "Comment"),
            new System.Data.SqlClient.SqlParameter("@ADManager", System.Data.SqlDbType.Text, 0, "ADManager"),
            new System.Data.SqlClient.SqlParameter("@LoggedInUsername", System.Data.SqlDbType.Text, 0, "LoggedInUsername"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@FromFlowStatusID", System.Data.SqlDbType.UniqueIdentifier, 0, "FromFlowStatusID"),
            new System.Data.SqlClient.SqlParameter("@FromFlowEndpointID", System.Data.SqlDbType.UniqueIdentifier, 0, "FromFlowEndpointID"),
            new System.Data.SqlClient.SqlParameter("@ToFlowEndpointID", System.Data.SqlDbType.UniqueIdentifier, 0, "ToFlowEndpointID"),
            new System.Data.SqlClient.SqlParameter("@FlowRuleType", System.Data.SqlDbType.VarChar, 0, "FlowRuleType"),
            new System.Data.SqlClient.SqlParameter("@FlowRuleID", System.Data.SqlDbType.UniqueIdentifier, 0, "FlowRuleID"),
            new System.Data.SqlClient.SqlParameter("@Original_FlowHistoryID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FlowHistoryID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [FlowHistory] WHERE (([FlowHistoryID] = @Original_FlowHistoryID))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_FlowHistoryID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FlowHistoryID", System.Data.DataRowVersion.Original, null)});
            // 
            // FlowHistoryAdapter
            // 
            this.FlowHistoryAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.FlowHistoryAdapter.InsertCommand = this.sqlInsertCommand1;
            this.FlowHistoryAdapter.SelectCommand = this.sqlSelectCommand1;
            this.FlowHistoryAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "FlowHistory", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("FlowHistoryID", "FlowHistoryID"),
            new System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
            new System.Data.Common.DataColumnMapping("ToFlowStatusID", "ToFlowStatusID"),
            new System.Data.Common.DataColumnMapping("Comment", "Comment"),
            new System.Data.Common.DataColumnMapping("ADManager", "ADManager"),
            new System.Data.Common.DataColumnMapping("LoggedInUsername", "LoggedInUsername"),
            new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
            new System.Data.Common.DataColumnMapping("FromFlowStatusID", "FromFlowStatusID"),
            new System.Data.Common.DataColumnMapping("FromFlowEndpointID", "FromFlowEndpointID"),
            new System.Data.Common.DataColumnMapping("ToFlowEndpointID", "ToFlowEndpointID"),
            new System.Data.Common.DataColumnMapping("FlowRuleType", "FlowRuleType"),
            new System.Data.Common.DataColumnMapping("FlowRuleID", "FlowRuleID")})});
            this.FlowHistoryAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT     *\r\nFROM         FlowHistory\r\nWHERE     (FlowObjectID = @FlowObjectI" +
    "D)\r\nORDER BY CreatedOn DESC";
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowObjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "FlowObjectID")});
            // 
            // getByFlowObjectId
            // 
            this.getByFlowObjectId.SelectCommand = this.sqlSelectCommand2;
            this.getByFlowObjectId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "FlowHistory", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("FlowHistoryID", "FlowHistoryID"),
            new System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
            new System.Data.Common.DataColumnMapping("ToFlowStatusID", "ToFlowStatusID"),
            new System.Data.Common.DataColumnMapping("Comment", "Comment"),
            new System.Data.Common.DataColumnMapping("ADManager", "ADManager"),
            new System.Data.Common.DataColumnMapping("LoggedInUsername", "LoggedInUsername"),
            new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
            new System.Data.Common.DataColumnMapping("FromFlowStatusID", "FromFlowStatusID"),
            new System.Data.Common.DataColumnMapping("FromFlowEndpointID", "FromFlowEndpointID"),
            new System.Data.Common.DataColumnMapping("ToFlowEndpointID", "ToFlowEndpointID"),
            new System.Data.Common.DataColumnMapping("FlowRuleType", "FlowRuleType"),
            new System.Data.Common.DataColumnMapping("FlowRuleID", "FlowRuleID")})});
            // 
            // getHISTORYVIEWbyFlowObjectId
            // 
            this.getHISTORYVIEWbyFlowObjectId.SelectCommand = this.sqlCommand1;
            this.getHISTORYVIEWbyFlowObjectId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "FlowHistoryView", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("FlowObjectID", "FlowObjectID"),
            new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
            new System.Data.Common.DataColumnMapping("CurrentFlowStatusID", "CurrentFlowStatusID"),
            new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
            new System.Data.Common.DataColumnMapping("Comment", "Comment"),
            new System.Data.Common.DataColumnMapping("ADManager", "ADManager"),
            new System.Data.Common.DataColumnMapping("LoggedInUsername", "LoggedInUsername"),
            new System.Data.Common.DataColumnMapping("FlowHistoryID", "FlowHistoryID"),
            new System.Data.Common.DataColumnMapping("FromFlowStatusID", "FromFlowStatusID"),
            new System.Data.Common.DataColumnMapping("FromFlowStatusName", "FromFlowStatusName"),
            new System.Data.Common.DataColumnMapping("FromFlowStatusCaption", "FromFlowStatusCaption"),
            new System.Data.Common.DataColumnMapping("FromFlowEndpointID", "FromFlowEndpointID"),
            new System.Data.Common.DataColumnMapping("FromFlowEndpointName", "FromFlowEndpointName"),
            new System.Data.Common.DataColumnMapping("FromFlowEndpointCaption", "FromFlowEndpointCaption"),
            new System.Data.Common.DataColumnMapping("FlowRuleType", "FlowRuleType"),
            new System.Data.Common.DataColumnMapping("FlowRuleID", "FlowRuleID"),
            new System.Data.Common.DataColumnMapping("ToFlowStatusID", "ToFlowStatusID"),
            new System.Data.Common.DataColumnMapping("ToFlowStatusName", "ToFlowStatusName"),
            new System.Data.Common.DataColumnMapping("ToFlowStatusCaption", "ToFlowStatusCaption"),
            new System.Data.Common.DataColumnMapping("ToFlowEndpointID", "ToFlowEndpointID"),
            new System.Data.Common.DataColumnMapping("ToFlowEndpointName", "ToFlowEndpointName"),
            new System.Data.Common.DataColumnMapping("ToFlowEndpointCaption", "ToFlowEndpointCaption")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = resources.GetString("sqlCommand1.CommandText");
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowObjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "FlowObjectID")});

        }
    }
}
