/*
 * Reads and writes rows of a Consumer table in SQL Server through ADO.NET data adapters, returning
 * them as typed eDocumentDataSet rows. InitializeComponent builds one shared connection and one
 * adapter per query. Each adapter maps the result table "Table" onto the dataset's Consumer table.
 * The lookup methods set the select parameters on their adapter's command, fill a fresh dataset
 * and return it or its first row. Update sends the changes in a dataset back through the insert,
 * update and delete commands of consumerAdapter.
 */
namespace eDocument.Server.DAL {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using eDocument.Server.Model;
    using eDocument.Server.Common;
    
    
    /// <summary>
    /// Derives from Component, so it can be added to a container that disposes it along with the
    /// other components.
    /// </summary>
    public class Consumer : System.ComponentModel.Component {
        /// <summary>
        /// Carries the only insert, update and delete commands, so it is the one adapter used for
        /// writing.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter consumerAdapter;
        /// <summary>
        /// All commands share this one connection, so its connection string decides which database
        /// every query and update reaches.
        /// </summary>
        private System.Data.SqlClient.SqlConnection connection;
        private System.Data.SqlClient.SqlDataAdapter getConsumerByUsernameAndPasswordAdapter;
        private System.Data.SqlClient.SqlDataAdapter getConsumerByConsumerIDAdapter;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private System.Data.SqlClient.SqlDataAdapter getConsumerByCreatedByConsumerIDAdapter;
        private System.Data.SqlClient.SqlDataAdapter getConsumerByParentConsumerIDAdapter;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        private System.Data.SqlClient.SqlDataAdapter getConsumerByUsernameAdapter;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand6;
        private System.Data.SqlClient.SqlDataAdapter getConsumerByNameAdapter;
        private System.Data.SqlClient.SqlCommand sqlCommand2;
        
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Registers the instance with the given container before wiring the commands.
        /// </summary>
        public Consumer(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            // Must run after InitializeComponent, which assigns a fixed connection string; this
            // overrides it with the configured one.
            this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public Consumer() {
            this.InitializeComponent();
            this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>
        /// Disposes components only when disposing is true, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the adapters and commands and binds each command to the shared connection; the
        /// SQL texts come from the class's resources.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Consumer));
            this.consumerAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.getConsumerByUsernameAndPasswordAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getConsumerByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.getConsumerByCreatedByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.getConsumerByParentConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.getConsumerByUsernameAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
            this.getConsumerByNameAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            // 
            // consumerAdapter
            // 
            this.consumerAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.consumerAdapter.InsertCommand = this.sqlInsertCommand1;
            this.consumerAdapter.SelectCommand = this.sqlSelectCommand1;
            this.consumerAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Consumer", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new System.Data.Common.DataColumnMapping("Username", "Username"),
                                new System.Data.Common.DataColumnMapping("Password", "Password"),
                                new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Address1", "Address1"),
                                new System.Data.Common.DataColumnMapping("Address2", "Address2"),
                                new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                                new System.Data.Common.DataColumnMapping("City", "City"),
                                new System.Data.Common.DataColumnMapping("Telephone", "Telephone"),
                                new System.Data.Common.DataColumnMapping("Telefax", "Telefax"),
                                new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
                                new System.Data.Common.DataColumnMapping("Url", "Url"),
                                new System.Data.Common.DataColumnMapping("Frontpage", "Frontpage"),
                                new System.Data.Common.DataColumnMapping("Vpn", "Vpn"),
                                new System.Data.Common.DataColumnMapping("IsTest", "IsTest"),
                                new System.Data.Common.DataColumnMapping("ParentConsumerID", "ParentConsumerID"),
                                new System.Data.Common.DataColumnMapping("InstallationTypeCode", "InstallationTypeCode"),
                                new System.Data.Common.DataColumnMapping("AdditionalModules", "AdditionalModules"),
                                new System.Data.Common.DataColumnMapping("HttpPostUrl", "HttpPostUrl"),
                                new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                                new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                                new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                                new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                                new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                                new System.Data.Common.DataColumnMapping("CssUrl", "CssUrl"),
                                new System.Data.Common.DataColumnMapping("OrgNo", "OrgNo"),
                                new System.Data.Common.DataColumnMapping("EmailAddressAbortedProcess", "EmailAddressAbortedProcess")})});
            this.consumerAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = @"DELETE FROM [Consumer] WHERE (([ConsumerID] = @Original_ConsumerID))";
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Original_ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ConsumerID", System.Data.DataRowVersion.Original, null)});
            // 
            // connection
            // 
            this.connection.ConnectionString = @"Data Source=localhost\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"),
                        new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 1000, "Comment"),
                        new System.Data.SqlClient.SqlParameter("@Username", System.Data.SqlDbType.VarChar, 200, "Username"),
                        new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar, 200, "Password"),
                        new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 8, "CreatedOn"),
                        new System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "CreatedByConsumerID"),
                        new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 200, "Name"),
                        new System.Data.SqlClient.SqlParameter("@Address1", System.Data.SqlDbType.VarChar, 400, "Address1"),
                        new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.VarChar, 400, "Address2"),
                        new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.VarChar, 20, "Zip"),
                        new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.VarChar, 200, "City"),
                        new System.Data.SqlClient.SqlParameter("@Telephone", System.Data.SqlDbType.VarChar, 30, "Telephone"),
                        new System.Data.SqlClient.SqlParameter("@Telefax", System.Data.SqlDbType.VarChar, 30, "Telefax"),
                        new System.Data.SqlClient.SqlParameter("@EmailAddress", System.Data.SqlDbType.VarChar, 200, "EmailAddress"),
                        new System.Data.SqlClient.SqlParameter("@Url", System.Data.SqlDbType.VarChar, 200, "Url"),
                        new System.Data.SqlClient.SqlParameter("@Frontpage", System.Data.SqlDbType.VarChar, 200, "Frontpage"),
                        new System.Data.SqlClient.SqlParameter("@Vpn", System.Data.SqlDbType.VarChar, 200, "Vpn"),
                        new System.Data.SqlClient.SqlParameter("@IsTest", System.Data.SqlDbType.Bit, 1, "IsTest"),
                        new System.Data.SqlClient.SqlParameter("@ParentConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ParentConsumerID"),
                        new System.Data.SqlClient.SqlParameter("@InstallationTypeCode", System.Data.SqlDbType.Int, 4, "InstallationTypeCode"),
                        new System.Data.SqlClient.SqlParameter("@AdditionalModules", System.Data.SqlDbType.Text, 2147483647, "AdditionalModules"),
                        new System.Data.SqlClient.SqlParameter("@HttpPostUrl", System.Data.SqlDbType.VarChar, 1000, "HttpPostUrl"),
                        new System.Data.SqlClient.SqlParameter("@PropertyBag", System.Data.SqlDbType.Text, 2147483647, "PropertyBag"),
                        new System.Data.SqlClient.SqlParameter("@AvailableCultures", System.Data.SqlDbType.VarChar, 200, "AvailableCultures"),
                        new System.Data.SqlClient.SqlParameter("@OperationModel", System.Data.SqlDbType.Int, 4, "OperationModel"),
                        new System.Data.SqlClient.SqlParameter("@EncryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 16, "EncryptionKeyId"),
                        new System.Data.SqlClient.SqlParameter("@EncryptionMode", System.Data.SqlDbType.Int, 4, "EncryptionMode"),
                        new System.Data.SqlClient.SqlParameter("@CssUrl", System.Data.SqlDbType.VarChar, 400, "CssUrl"),
                        new System.Data.SqlClient.SqlParameter("@OrgNo", System.Data.SqlDbType.VarChar, 20, "OrgNo"),
                        new System.Data.SqlClient.SqlParameter("@EmailAddressAbortedProcess", System.Data.SqlDbType.VarChar, 200, "EmailAddressAbortedProcess")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.connection;
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"),
                        new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 1000, "Comment"),
                        new System.Data.SqlClient.SqlParameter("@Username", System.Data.SqlDbType.VarChar, 200, "Username"),
                        new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar, 200, "Password"),
                        new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 8, "CreatedOn"),
                        new System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "CreatedByConsumerID"),
                        new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 200, "Name"),
                        new System.Data.SqlClient.SqlParameter("@Address1", System.Data.SqlDbType.VarChar, 400, "Address1"),
                        new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.VarChar, 400, "Address2"),
                        new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.VarChar, 20, "Zip"),
                        new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.VarChar, 200, "City"),
                        new System.Data.SqlClient.SqlParameter("@Telephone", System.Data.SqlDbType.VarChar, 30, "Telephone"),
                        new System.Data.SqlClient.SqlParameter("@Telefax", System.Data.SqlDbType.VarChar, 30, "Telefax"),
                        new System.Data.SqlClient.SqlParameter("@EmailAddress", System.Data.SqlDbType.VarChar, 200, "EmailAddress"),
                        new System.Data.SqlClient.SqlParameter("@Url", System.Data.SqlDbType.VarChar, 200, "Url"),
                        new System.Data.SqlClient.SqlParameter("@Frontpage", System.Data.SqlDbType.VarChar, 200, "Frontpage"),
                        new System.Data.SqlClient.SqlParameter("@Vpn", System.Data.SqlDbType.VarChar, 200, "Vpn"),
                        new System.Data.SqlClient.SqlParameter("@IsTest", System.Data.SqlDbType.Bit, 1, "IsTest"),
                        new System.Data.SqlClient.SqlParameter("@ParentConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ParentConsumerID"),
                        new System.Data.SqlClient.SqlParameter("@InstallationTypeCode", System.Data.SqlDbType.Int, 4, "InstallationTypeCode"),
                        new System.Data.SqlClient.SqlParameter("@AdditionalModules", System.Data.SqlDbType.Text, 2147483647, "AdditionalModules"),
                        new System.Data.SqlClient.SqlParameter("@HttpPostUrl", System.Data.SqlDbType.VarChar, 1000, "HttpPostUrl"),
                        new System.Data.SqlClient.SqlParameter("@PropertyBag", System.Data.SqlDbType.Text, 2147483647, "PropertyBag"),
                        new System.Data.SqlClient.SqlParameter("@AvailableCultures", System.Data.SqlDbType.VarChar, 200, "AvailableCultures"),
                        new System.Data.SqlClient.SqlParameter("@OperationModel", System.Data.SqlDbType.Int, 4, "OperationModel"),
                        new System.Data.SqlClient.SqlParameter("@EncryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 16, "EncryptionKeyId"),
                        new System.Data.SqlClient.SqlParameter("@EncryptionMode", System.Data.SqlDbType.Int, 4, "EncryptionMode"),
                        new System.Data.SqlClient.SqlParameter("@CssUrl", System.Data.SqlDbType.VarChar, 400, "CssUrl"),
                        new System.Data.SqlClient.SqlParameter("@OrgNo", System.Data.SqlDbType.VarChar, 20, "OrgNo"),
                        new System.Data.SqlClient.SqlParameter("@EmailAddressAbortedProcess", System.Data.SqlDbType.VarChar, 200, "EmailAddressAbortedProcess"),
                        new System.Data.SqlClient.SqlParameter("@Original_ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "ConsumerID", System.Data.DataRowVersion.Original, null)});
            // 
            // getConsumerByUsernameAndPasswordAdapter
            // 
            this.getConsumerByUsernameAndPasswordAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getConsumerByUsernameAndPasswordAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Consumer", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new System.Data.Common.DataColumnMapping("Username", "Username"),
                                new System.Data.Common.DataColumnMapping("Password", "Password"),
                                new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Address1", "Address1"),
                                new System.Data.Common.DataColumnMapping("Address2", "Address2"),
                                new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                                new System.Data.Common.DataColumnMapping("City", "City"),
                                new System.Data.Common.DataColumnMapping("Telephone", "Telephone"),
                                new System.Data.Common.DataColumnMapping("Telefax", "Telefax"),
                                new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
                                new System.Data.Common.DataColumnMapping("Url", "Url"),
                                new System.Data.Common.DataColumnMapping("Frontpage", "Frontpage"),
                                new System.Data.Common.DataColumnMapping("Vpn", "Vpn"),
                                new System.Data.Common.DataColumnMapping("IsTest", "IsTest"),
                                new System.Data.Common.DataColumnMapping("ParentConsumerID", "ParentConsumerID"),
                                new System.Data.Common.DataColumnMapping("InstallationTypeCode", "InstallationTypeCode"),
                                new System.Data.Common.DataColumnMapping("AdditionalModules", "AdditionalModules"),
                                new System.Data.Common.DataColumnMapping("HttpPostUrl", "HttpPostUrl"),
                                new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                                new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                                new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                                new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                                new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                                new System.Data.Common.DataColumnMapping("CssUrl", "CssUrl"),
                                new System.Data.Common.DataColumnMapping("OrgNo", "OrgNo"),
                                new System.Data.Common.DataColumnMapping("EmailAddressAbortedProcess", "EmailAddressAbortedProcess")})});
            this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@username", System.Data.SqlDbType.VarChar, 200, "Username"),
                        new System.Data.SqlClient.SqlParameter("@password", System.Data.SqlDbType.VarChar, 200, "Password")});
            // 
            // getConsumerByConsumerIDAdapter
            // 
            this.getConsumerByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getConsumerByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Consumer", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new System.Data.Common.DataColumnMapping("Username", "Username"),
                                new System.Data.Common.DataColumnMapping("Password", "Password"),
                                new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Address1", "Address1"),
                                new System.Data.Common.DataColumnMapping("Address2", "Address2"),
                                new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                                new System.Data.Common.DataColumnMapping("City", "City"),
                                new System.Data.Common.DataColumnMapping("Telephone", "Telephone"),
                                new System.Data.Common.DataColumnMapping("Telefax", "Telefax"),
                                new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
                                new System.Data.Common.DataColumnMapping("Url", "Url"),
                                new System.Data.Common.DataColumnMapping("Frontpage", "Frontpage"),
                                new System.Data.Common.DataColumnMapping("Vpn", "Vpn"),
                                new System.Data.Common.DataColumnMapping("IsTest", "IsTest"),
                                new System.Data.Common.DataColumnMapping("ParentConsumerID", "ParentConsumerID"),
                                new System.Data.Common.DataColumnMapping("InstallationTypeCode", "InstallationTypeCode"),
                                new System.Data.Common.DataColumnMapping("AdditionalModules", "AdditionalModules"),
                                new System.Data.Common.DataColumnMapping("HttpPostUrl", "HttpPostUrl"),
                                new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                                new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                                new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                                new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                                new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                                new System.Data.Common.DataColumnMapping("CssUrl", "CssUrl"),
                                new System.Data.Common.DataColumnMapping("OrgNo", "OrgNo"),
                                new System.Data.Common.DataColumnMapping("EmailAddressAbortedProcess", "EmailAddressAbortedProcess")})});
            this.sqlSelectCommand3.CommandText = resources.GetString("sqlSelectCommand3.CommandText");
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@consumerid", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID")});
            // 
            // getConsumerByCreatedByConsumerIDAdapter
            // 
            this.getConsumerByCreatedByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand4;
            this.getConsumerByCreatedByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Consumer", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new System.Data.Common.DataColumnMapping("Username", "Username"),
                                new System.Data.Common.DataColumnMapping("Password", "Password"),
                                new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Address1", "Address1"),
                                new System.Data.Common.DataColumnMapping("Address2", "Address2"),
                                new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                                new System.Data.Common.DataColumnMapping("City", "City"),
                                new System.Data.Common.DataColumnMapping("Telephone", "Telephone"),
                                new System.Data.Common.DataColumnMapping("Telefax", "Telefax"),
                                new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
                                new System.Data.Common.DataColumnMapping("Url", "Url"),
                                new System.Data.Common.DataColumnMapping("Frontpage", "Frontpage"),
                                new System.Data.Common.DataColumnMapping("Vpn", "Vpn"),
                                new System.Data.Common.DataColumnMapping("IsTest", "IsTest"),
                                new System.Data.Common.DataColumnMapping("ParentConsumerID", "ParentConsumerID"),
                                new System.Data.Common.DataColumnMapping("InstallationTypeCode", "InstallationTypeCode"),
                                new System.Data.Common.DataColumnMapping("AdditionalModules", "AdditionalModules"),
                                new System.Data.Common.DataColumnMapping("HttpPostUrl", "HttpPostUrl"),
                                new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                                new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                                new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                                new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                                new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                                new System.Data.Common.DataColumnMapping("CssUrl", "CssUrl"),
                                new System.Data.Common.DataColumnMapping("OrgNo", "OrgNo"),
                                new System.Data.Common.DataColumnMapping("EmailAddressAbortedProcess", "EmailAddressAbortedProcess")})});
            this.sqlSelectCommand4.CommandText = resources.GetString("sqlSelectCommand4.CommandText");
            this.sqlSelectCommand4.Connection = this.connection;
            this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "CreatedByConsumerID")});
            // 
            // getConsumerByParentConsumerIDAdapter
            // 
            this.getConsumerByParentConsumerIDAdapter.SelectCommand = this.sqlSelectCommand5;
            this.getConsumerByParentConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Consumer", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new System.Data.Common.DataColumnMapping("Username", "Username"),
                                new System.Data.Common.DataColumnMapping("Password", "Password"),
                                new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Address1", "Address1"),
                                new System.Data.Common.DataColumnMapping("Address2", "Address2"),
                                new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                                new System.Data.Common.DataColumnMapping("City", "City"),
                                new System.Data.Common.DataColumnMapping("Telephone", "Telephone"),
                                new System.Data.Common.DataColumnMapping("Telefax", "Telefax"),
                                new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
                                new System.Data.Common.DataColumnMapping("Url", "Url"),
                                new System.Data.Common.DataColumnMapping("Frontpage", "Frontpage"),
                                new System.Data.Common.DataColumnMapping("Vpn", "Vpn"),
                                new System.Data.Common.DataColumnMapping("IsTest", "IsTest"),
                                new System.Data.Common.DataColumnMapping("ParentConsumerID", "ParentConsumerID"),
                                new System.Data.Common.DataColumnMapping("InstallationTypeCode", "InstallationTypeCode"),
                                new System.Data.Common.DataColumnMapping("AdditionalModules", "AdditionalModules"),
                                new System.Data.Common.DataColumnMapping("HttpPostUrl", "HttpPostUrl"),
                                new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                                new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                                new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                                new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                                new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                                new System.Data.Common.DataColumnMapping("CssUrl", "CssUrl"),
                                new System.Data.Common.DataColumnMapping("OrgNo", "OrgNo"),
                                new System.Data.Common.DataColumnMapping("EmailAddressAbortedProcess", "EmailAddressAbortedProcess")})});
            this.sqlSelectCommand5.CommandText = resources.GetString("sqlSelectCommand5.CommandText");
            this.sqlSelectCommand5.Connection = this.connection;
            this.sqlSelectCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ParentConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ParentConsumerID")});
            // 
            // getConsumerByUsernameAdapter
            // 
            this.getConsumerByUsernameAdapter.SelectCommand = this.sqlSelectCommand6;
            this.getConsumerByUsernameAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Consumer", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new System.Data.Common.DataColumnMapping("Username", "Username"),
                                new System.Data.Common.DataColumnMapping("Password", "Password"),
                                new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Address1", "Address1"),
                                new System.Data.Common.DataColumnMapping("Address2", "Address2"),
                                new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                                new System.Data.Common.DataColumnMapping("City", "City"),
                                new System.Data.Common.DataColumnMapping("Telephone", "Telephone"),
                                new System.Data.Common.DataColumnMapping("Telefax", "Telefax"),
                                new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
                                new System.Data.Common.DataColumnMapping("Url", "Url"),
                                new System.Data.Common.DataColumnMapping("Frontpage", "Frontpage"),
                                new System.Data.Common.DataColumnMapping("Vpn", "Vpn"),
                                new System.Data.Common.DataColumnMapping("IsTest", "IsTest"),
                                new System.Data.Common.DataColumnMapping("ParentConsumerID", "ParentConsumerID"),
                                new System.Data.Common.DataColumnMapping("InstallationTypeCode", "InstallationTypeCode"),
                                new System.Data.Common.DataColumnMapping("AdditionalModules", "AdditionalModules"),
                                new System.Data.Common.DataColumnMapping("HttpPostUrl", "HttpPostUrl"),
                                new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                                new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                                new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                                new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                                new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                                new System.Data.Common.DataColumnMapping("CssUrl", "CssUrl"),
                                new System.Data.Common.DataColumnMapping("OrgNo", "OrgNo"),
                                new System.Data.Common.DataColumnMapping("EmailAddressAbortedProcess", "EmailAddressAbortedProcess")})});
            this.sqlSelectCommand6.CommandText = resources.GetString("sqlSelectCommand6.CommandText");
            this.sqlSelectCommand6.Connection = this.connection;
            this.sqlSelectCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@username", System.Data.SqlDbType.VarChar, 200, "Username")});
            // 
            // getConsumerByNameAdapter
            // 
            this.getConsumerByNameAdapter.SelectCommand = this.sqlCommand2;
            this.getConsumerByNameAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Consumer", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new System.Data.Common.DataColumnMapping("Username", "Username"),
                                new System.Data.Common.DataColumnMapping("Password", "Password"),
                                new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Address1", "Address1"),
                                new System.Data.Common.DataColumnMapping("Address2", "Address2"),
                                new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                                new System.Data.Common.DataColumnMapping("City", "City"),
                                new System.Data.Common.DataColumnMapping("Telephone", "Telephone"),
                                new System.Data.Common.DataColumnMapping("Telefax", "Telefax"),
                                new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress"),
                                new System.Data.Common.DataColumnMapping("Url", "Url"),
                                new System.Data.Common.DataColumnMapping("Frontpage", "Frontpage"),
                                new System.Data.Common.DataColumnMapping("Vpn", "Vpn"),
                                new System.Data.Common.DataColumnMapping("IsTest", "IsTest"),
                                new System.Data.Common.DataColumnMapping("ParentConsumerID", "ParentConsumerID"),
                                new System.Data.Common.DataColumnMapping("InstallationTypeCode", "InstallationTypeCode"),
                                new System.Data.Common.DataColumnMapping("AdditionalModules", "AdditionalModules"),
                                new System.Data.Common.DataColumnMapping("HttpPostUrl", "HttpPostUrl"),
                                new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                                new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                                new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                                new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                                new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                                new System.Data.Common.DataColumnMapping("CssUrl", "CssUrl"),
                                new System.Data.Common.DataColumnMapping("OrgNo", "OrgNo"),
                                new System.Data.Common.DataColumnMapping("EmailAddressAbortedProcess", "EmailAddressAbortedProcess")})});
            this.sqlCommand2.CommandText = resources.GetString("sqlCommand2.CommandText");
            this.sqlCommand2.Connection = this.connection;
            this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 200, "Name")});
        }
        
        /// <summary>
        /// Each row's state decides its command: added rows use the insert, modified rows the
        /// update and deleted rows the delete, matched on the row's original ConsumerID.
        /// </summary>
        public void Update(eDocumentDataSet ds) {
            this.consumerAdapter.Update(ds);
        }

        /// <summary>
        /// Returns the first matching row, or null when nothing matches.
        /// </summary>
        public eDocumentDataSet.ConsumerRow Get(string username, string password) {
            eDocumentDataSet ds = new eDocumentDataSet();
            // Constraints are switched off before filling, so rows load without the dataset's
            // constraint checks.
            ds.EnforceConstraints = false;
            eDocumentDataSet.ConsumerRow row = null;
            // Parameter values stay on the shared select command until the next call overwrites
            // them.
            this.getConsumerByUsernameAndPasswordAdapter.SelectCommand.Parameters["@username"].Value = username;
            this.getConsumerByUsernameAndPasswordAdapter.SelectCommand.Parameters["@password"].Value = password;
            this.getConsumerByUsernameAndPasswordAdapter.Fill(ds);
            if (ds.Consumer.Count != 0) {
                row = ds.Consumer[0];
            }
            return row;
        }

        /// <summary>
        /// Returns the first row with that username, or null when there is none.
        /// </summary>
        public eDocumentDataSet.ConsumerRow GetByUsername(string username) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            eDocumentDataSet.ConsumerRow row = null;
            this.getConsumerByUsernameAdapter.SelectCommand.Parameters["@username"].Value = username;
            this.getConsumerByUsernameAdapter.Fill(ds);
            if (ds.Consumer.Count != 0) {
                row = ds.Consumer[0];
            }
            return row;
        }

        /// <summary>
        /// Returns the row with that ID, or null when it is not found.
        /// </summary>
        public eDocumentDataSet.ConsumerRow GetByConsumerID(Guid consumerID) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            eDocumentDataSet.ConsumerRow row = null;
            this.getConsumerByConsumerIDAdapter.SelectCommand.Parameters["@consumerID"].Value = consumerID;
            this.getConsumerByConsumerIDAdapter.Fill(ds);
            if (ds.Consumer.Count != 0) {
                row = ds.Consumer[0];
            }
            return row;
        }

        /// <summary>
        /// get all consumers
        /// </summary>
        public eDocumentDataSet GetAll() {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.consumerAdapter.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Returns a whole dataset, which is empty rather than null when nothing matches.
        /// </summary>
        public eDocumentDataSet GetByCreatedByConsumerID(Guid createdByConsumerID) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getConsumerByCreatedByConsumerIDAdapter.SelectCommand.Parameters["@createdByConsumerID"].Value = createdByConsumerID;
            this.getConsumerByCreatedByConsumerIDAdapter.Fill(ds);
            return ds;
        }

        public eDocumentDataSet GetByName(string name) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            // Wraps the name in % wildcards, so "abc" is sent as "%abc%".
            this.getConsumerByNameAdapter.SelectCommand.Parameters["@name"].Value = "%" + name + "%";
            this.getConsumerByNameAdapter.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Like GetByCreatedByConsumerID, this returns a filled dataset instead of a single row.
        /// </summary>
        public eDocumentDataSet GetByParentConsumerID(System.Guid parentConsumerID) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getConsumerByParentConsumerIDAdapter.SelectCommand.Parameters["@parentConsumerID"].Value = parentConsumerID;
            this.getConsumerByParentConsumerIDAdapter.Fill(ds);
            return ds;
        }
    }
}
