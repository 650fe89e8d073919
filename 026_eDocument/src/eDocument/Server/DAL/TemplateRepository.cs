/*
 * Data access component for the TemplateRepository table. It holds two SqlDataAdapters on one
 * shared connection: one for full reads and DataSet updates, and one that reads the rows of a
 * single consumer. The insert and delete SQL is inline; the update SQL is loaded from the resource
 * file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    public class TemplateRepository : Component
    {
        private SqlCommand sqlSelectCommand1;
        private SqlConnection sqlConnection1;
        private SqlCommand sqlSelectCommand2;
        private SqlDataAdapter getByConsumerID;
        private SqlCommand sqlDeleteCommand;
        private SqlCommand sqlInsertCommand;
        private SqlCommand sqlUpdateCommand;
        private SqlDataAdapter templateRepositoryAdapter;

        public TemplateRepository()
        {
            InitializeComponent();
            // InitializeComponent assigns a fixed connection string, so this line must come after
            // it to switch to the configured database.
            this.sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateRepository));
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.templateRepositoryAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getByConsumerID = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlInsertCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     TemplateRepository.*\r\nFROM         TemplateRepository";
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // templateRepositoryAdapter
            // 
            this.templateRepositoryAdapter.DeleteCommand = this.sqlDeleteCommand;
            this.templateRepositoryAdapter.InsertCommand = this.sqlInsertCommand;
            this.templateRepositoryAdapter.SelectCommand = this.sqlSelectCommand1;
            this.templateRepositoryAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "TemplateRepository", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryID", "TemplateRepositoryID"),
                        new System.Data.Common.DataColumnMapping("Url", "Url"),
                        new System.Data.Common.DataColumnMapping("Username", "Username"),
                        new System.Data.Common.DataColumnMapping("Password", "Password"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID")})});
            this.templateRepositoryAdapter.UpdateCommand = this.sqlUpdateCommand;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbhost.example\\SQL2000;Initial Catalog=eDocument_2005;Integrated Security=True" +
    "";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT     TemplateRepositoryID, Url, Username, Password, ConsumerID\r\nFROM         T" +
    "emplateRepository\r\nWHERE     (ConsumerID = @ConsumerID)";
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID")});
            // 
            // getByConsumerID
            // 
            this.getByConsumerID.SelectCommand = this.sqlSelectCommand2;
            this.getByConsumerID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "TemplateRepository", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryID", "TemplateRepositoryID"),
                        new System.Data.Common.DataColumnMapping("Url", "Url"),
                        new System.Data.Common.DataColumnMapping("Username", "Username"),
                        new System.Data.Common.DataColumnMapping("Password", "Password"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID")})});
            // 
            // sqlInsertCommand
            // 
            this.sqlInsertCommand.CommandText = "INSERT INTO [TemplateRepository] ([TemplateRepositoryID], [Url], [Username], [Pa" +
    "ssword], [ConsumerID]) VALUES (@TemplateRepositoryID, @Url, @Username, @Password" +
    ", @ConsumerID)";
            this.sqlInsertCommand.Connection = this.sqlConnection1;
            this.sqlInsertCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TemplateRepositoryID", System.Data.SqlDbType.UniqueIdentifier, 0, "TemplateRepositoryID"),
            new System.Data.SqlClient.SqlParameter("@Url", System.Data.SqlDbType.VarChar, 0, "Url"),
            new System.Data.SqlClient.SqlParameter("@Username", System.Data.SqlDbType.VarChar, 0, "Username"),
            new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar, 0, "Password"),
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID")});
            // 
            // sqlUpdateCommand
            // 
            this.sqlUpdateCommand.CommandText = resources.GetString("sqlUpdateCommand.CommandText");
            this.sqlUpdateCommand.Connection = this.sqlConnection1;
            this.sqlUpdateCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TemplateRepositoryID", System.Data.SqlDbType.UniqueIdentifier, 0, "TemplateRepositoryID"),
            new System.Data.SqlClient.SqlParameter("@Url", System.Data.SqlDbType.VarChar, 0, "Url"),
            new System.Data.SqlClient.SqlParameter("@Username", System.Data.SqlDbType.VarChar, 0, "Username"),
            new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar, 0, "Password"),
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
            new System.Data.SqlClient.SqlParameter("@Original_TemplateRepositoryID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TemplateRepositoryID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand
            // 
            this.sqlDeleteCommand.CommandText = "DELETE FROM [TemplateRepository] WHERE (([TemplateRepositoryID] = @Original_Templ" +
    "ateRepositoryID))";
            this.sqlDeleteCommand.Connection = this.sqlConnection1;
            this.sqlDeleteCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_TemplateRepositoryID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TemplateRepositoryID", System.Data.DataRowVersion.Original, null)});

        }

        public void Update(eDocumentDataSet ds)
        {
            this.templateRepositoryAdapter.Update(ds);
        }

        public eDocumentDataSet GetAll()
        {
            eDocumentDataSet dsReturn = new eDocumentDataSet();
            dsReturn.EnforceConstraints = false;
            this.templateRepositoryAdapter.Fill(dsReturn);
            return dsReturn;
        }

        public eDocumentDataSet.TemplateRepositoryRow GetByConsumerID(Guid consumerID)
        {
            eDocumentDataSet dsReturn = new eDocumentDataSet();
            dsReturn.EnforceConstraints = false;
            eDocumentDataSet.TemplateRepositoryRow rowReturn = null;
            getByConsumerID.SelectCommand.Parameters["@ConsumerID"].Value = consumerID;
            this.getByConsumerID.Fill(dsReturn);
            // When several rows match the consumer, only the first is returned; null means no
            // match.
            if (dsReturn.TemplateRepository.Count != 0)
            {
                rowReturn = dsReturn.TemplateRepository[0];
            }
            return rowReturn;
        }
    }
}
