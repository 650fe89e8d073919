/*
 * Reads and writes the AbortedInstance table through a typed eDocumentDataSet. One adapter selects
 * all rows and writes back inserts, updates and deletes, while a second fetches a single row by
 * its AbortedInstanceID. Both share one connection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.Common;

namespace eDocument.Server.DAL
{
    public class AbortedInstance : global::System.ComponentModel.Component
    {
        private SqlCommand sqlSelectCommand1;
        private SqlConnection sqlConnection1;
        private SqlCommand sqlInsertCommand1;
        private SqlCommand sqlUpdateCommand1;
        private SqlCommand sqlDeleteCommand1;
        private SqlCommand sqlSelectCommand2;
        private SqlDataAdapter getByAbortedInstanceIdAdapter;
        private SqlDataAdapter adapter;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbortedInstance));
            this.sqlSelectCommand1 = new SqlCommand();
            this.sqlInsertCommand1 = new SqlCommand();
            this.sqlUpdateCommand1 = new SqlCommand();
            this.sqlDeleteCommand1 = new SqlCommand();
            this.adapter = new SqlDataAdapter();
            this.sqlConnection1 = new SqlConnection();
            this.sqlSelectCommand2 = new SqlCommand();
            this.getByAbortedInstanceIdAdapter = new SqlDataAdapter();
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     AbortedInstance.*\r\nFROM         AbortedInstance";
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AbortedInstanceID", System.Data.SqlDbType.UniqueIdentifier, 0, "AbortedInstanceID"),
            new System.Data.SqlClient.SqlParameter("@InstanceID", System.Data.SqlDbType.UniqueIdentifier, 0, "InstanceID"),
            new System.Data.SqlClient.SqlParameter("@AbortedOn", System.Data.SqlDbType.DateTime, 0, "AbortedOn"),
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
            new System.Data.SqlClient.SqlParameter("@InvokerConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "InvokerConsumerID"),
            new System.Data.SqlClient.SqlParameter("@Message", System.Data.SqlDbType.Text, 0, "Message"),
            new System.Data.SqlClient.SqlParameter("@StackTrace", System.Data.SqlDbType.Text, 0, "StackTrace")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AbortedInstanceID", System.Data.SqlDbType.UniqueIdentifier, 0, "AbortedInstanceID"),
            new System.Data.SqlClient.SqlParameter("@InstanceID", System.Data.SqlDbType.UniqueIdentifier, 0, "InstanceID"),
            new System.Data.SqlClient.SqlParameter("@AbortedOn", System.Data.SqlDbType.DateTime, 0, "AbortedOn"),
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
            new System.Data.SqlClient.SqlParameter("@InvokerConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "InvokerConsumerID"),
            new System.Data.SqlClient.SqlParameter("@Message", System.Data.SqlDbType.Text, 0, "Message"),
            new System.Data.SqlClient.SqlParameter("@StackTrace", System.Data.SqlDbType.Text, 0, "StackTrace"),
            new System.Data.SqlClient.SqlParameter("@Original_AbortedInstanceID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AbortedInstanceID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [AbortedInstance] WHERE (([AbortedInstanceID] = @Original_AbortedInst" +
        "anceID))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_AbortedInstanceID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AbortedInstanceID", System.Data.DataRowVersion.Original, null)});
            // 
            // adapter
            // 
            this.adapter.DeleteCommand = this.sqlDeleteCommand1;
            this.adapter.InsertCommand = this.sqlInsertCommand1;
            this.adapter.SelectCommand = this.sqlSelectCommand1;
            this.adapter.TableMappings.AddRange(new DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "AbortedInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("AbortedInstanceID", "AbortedInstanceID"),
                        new System.Data.Common.DataColumnMapping("InstanceID", "InstanceID"),
                        new System.Data.Common.DataColumnMapping("AbortedOn", "AbortedOn"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("InvokerConsumerID", "InvokerConsumerID"),
                        new System.Data.Common.DataColumnMapping("Message", "Message"),
                        new System.Data.Common.DataColumnMapping("StackTrace", "StackTrace")})});
            this.adapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=devbox.example;Initial Catalog=eDocument.Server;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT     AbortedInstanceID, InstanceID, AbortedOn, ConsumerID, InvokerConsumerI" +
        "D, Message, StackTrace\r\nFROM         AbortedInstance\r\nWHERE     (AbortedInstanceID" +
        " = @AbortedInstanceID)";
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AbortedInstanceID", System.Data.SqlDbType.UniqueIdentifier, 16, "AbortedInstanceID")});
            // 
            // getByAbortedInstanceIdAdapter
            // 
            this.getByAbortedInstanceIdAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getByAbortedInstanceIdAdapter.TableMappings.AddRange(new DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "AbortedInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("AbortedInstanceID", "AbortedInstanceID"),
                        new System.Data.Common.DataColumnMapping("InstanceID", "InstanceID"),
                        new System.Data.Common.DataColumnMapping("AbortedOn", "AbortedOn"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("InvokerConsumerID", "InvokerConsumerID"),
                        new System.Data.Common.DataColumnMapping("Message", "Message"),
                        new System.Data.Common.DataColumnMapping("StackTrace", "StackTrace")})});
        }

        public AbortedInstance()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the configured connection string replaces the
            // designer default on the connection both adapters share.
            this.sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public void Update(Model.eDocumentDataSet ds)
        {
            this.adapter.Update(ds);
        }

        public Model.eDocumentDataSet.AbortedInstanceRow GetByAbortedInstanceID(System.Guid abortedInstanceID)
        {
            Model.eDocumentDataSet dataSet = new Model.eDocumentDataSet();
            // Constraints are off so rows of this table alone can load without related rows in
            // other tables of the typed dataset. The method returns the first row, or null when
            // none matches.
            dataSet.EnforceConstraints = false;
            Model.eDocumentDataSet.AbortedInstanceRow retVal = null;

            this.getByAbortedInstanceIdAdapter.SelectCommand.Parameters["@abortedInstanceID"].Value = abortedInstanceID;
            this.getByAbortedInstanceIdAdapter.Fill(dataSet);
            if (dataSet.AbortedInstance.Count != 0)
            {
                retVal = dataSet.AbortedInstance[0];
            }
            return retVal;
        }
    }
}
