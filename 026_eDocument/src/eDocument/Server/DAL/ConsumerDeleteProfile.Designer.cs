namespace eDocument.Server.DAL {
    /// <summary>
    ///Data access component for consumer delete profiles.
    ///</summary>
    public class ConsumerDeleteProfile : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private global::System.Data.SqlClient.SqlConnection sqlConnection1;

        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        
        private global::System.Data.SqlClient.SqlDataAdapter getByCreatedByConsumerID;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand3;

        private global::System.Data.SqlClient.SqlDataAdapter getListItemByCreatedByConsumerID;

        private global::System.Data.SqlClient.SqlDataAdapter consumerDeleteProfileAdapter;

        public ConsumerDeleteProfile() {
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ConsumerDeleteProfile));
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.consumerDeleteProfileAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getByCreatedByConsumerID = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.getListItemByCreatedByConsumerID = new global::System.Data.SqlClient.SqlDataAdapter();
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     ConsumerDeleteProfile.*\r\nFROM         ConsumerDeleteProfile";
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbhost.example\\SQL2000;Initial Catalog=eDocument_2005;Integrated Security=True" +
                "";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ConsumerDeleteProfileID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerDeleteProfileID"),
                        new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
                        new global::System.Data.SqlClient.SqlParameter("@CreatedOn", global::System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
                        new global::System.Data.SqlClient.SqlParameter("@LoggedIn_DeleteSaved", global::System.Data.SqlDbType.Int, 0, "LoggedIn_DeleteSaved"),
                        new global::System.Data.SqlClient.SqlParameter("@LoggedIn_DeleteSubmitted", global::System.Data.SqlDbType.Int, 0, "LoggedIn_DeleteSubmitted"),
                        new global::System.Data.SqlClient.SqlParameter("@Anonymous_DeleteSubmitted", global::System.Data.SqlDbType.Int, 0, "Anonymous_DeleteSubmitted"),
                        new global::System.Data.SqlClient.SqlParameter("@DeletePrefillData", global::System.Data.SqlDbType.Int, 0, "DeletePrefillData"),
                        new global::System.Data.SqlClient.SqlParameter("@DeleteUser", global::System.Data.SqlDbType.Int, 0, "DeleteUser"),
                        new global::System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "CreatedByConsumerID")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ConsumerDeleteProfileID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerDeleteProfileID"),
                        new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
                        new global::System.Data.SqlClient.SqlParameter("@CreatedOn", global::System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
                        new global::System.Data.SqlClient.SqlParameter("@LoggedIn_DeleteSaved", global::System.Data.SqlDbType.Int, 0, "LoggedIn_DeleteSaved"),
                        new global::System.Data.SqlClient.SqlParameter("@LoggedIn_DeleteSubmitted", global::System.Data.SqlDbType.Int, 0, "LoggedIn_DeleteSubmitted"),
                        new global::System.Data.SqlClient.SqlParameter("@Anonymous_DeleteSubmitted", global::System.Data.SqlDbType.Int, 0, "Anonymous_DeleteSubmitted"),
                        new global::System.Data.SqlClient.SqlParameter("@DeletePrefillData", global::System.Data.SqlDbType.Int, 0, "DeletePrefillData"),
                        new global::System.Data.SqlClient.SqlParameter("@DeleteUser", global::System.Data.SqlDbType.Int, 0, "DeleteUser"),
                        new global::System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 0, "CreatedByConsumerID"),
                        new global::System.Data.SqlClient.SqlParameter("@Original_ConsumerDeleteProfileID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "ConsumerDeleteProfileID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = @"DELETE FROM [ConsumerDeleteProfile] WHERE (([ConsumerDeleteProfileID] = @Original_ConsumerDeleteProfileID))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@Original_ConsumerDeleteProfileID", global::System.Data.SqlDbType.UniqueIdentifier, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "ConsumerDeleteProfileID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // consumerDeleteProfileAdapter
            // 
            this.consumerDeleteProfileAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.consumerDeleteProfileAdapter.InsertCommand = this.sqlInsertCommand1;
            this.consumerDeleteProfileAdapter.SelectCommand = this.sqlSelectCommand1;
            this.consumerDeleteProfileAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ConsumerDeleteProfile", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("ConsumerDeleteProfileID", "ConsumerDeleteProfileID"),
                                    new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                    new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                    new global::System.Data.Common.DataColumnMapping("LoggedIn_DeleteSaved", "LoggedIn_DeleteSaved"),
                                    new global::System.Data.Common.DataColumnMapping("LoggedIn_DeleteSubmitted", "LoggedIn_DeleteSubmitted"),
                                    new global::System.Data.Common.DataColumnMapping("Anonymous_DeleteSubmitted", "Anonymous_DeleteSubmitted"),
                                    new global::System.Data.Common.DataColumnMapping("DeletePrefillData", "DeletePrefillData"),
                                    new global::System.Data.Common.DataColumnMapping("DeleteUser", "DeleteUser"),
                                    new global::System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID")})});
            this.consumerDeleteProfileAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@createdByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CreatedByConsumerID")});
            // 
            // getByCreatedByConsumerID
            // 
            this.getByCreatedByConsumerID.SelectCommand = this.sqlSelectCommand2;
            this.getByCreatedByConsumerID.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ConsumerDeleteProfile", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("ConsumerDeleteProfileID", "ConsumerDeleteProfileID"),
                                    new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                    new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                    new global::System.Data.Common.DataColumnMapping("LoggedIn_DeleteSaved", "LoggedIn_DeleteSaved"),
                                    new global::System.Data.Common.DataColumnMapping("LoggedIn_DeleteSubmitted", "LoggedIn_DeleteSubmitted"),
                                    new global::System.Data.Common.DataColumnMapping("Anonymous_DeleteSubmitted", "Anonymous_DeleteSubmitted"),
                                    new global::System.Data.Common.DataColumnMapping("DeletePrefillData", "DeletePrefillData"),
                                    new global::System.Data.Common.DataColumnMapping("DeleteUser", "DeleteUser"),
                                    new global::System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = resources.GetString("sqlSelectCommand3.CommandText");
            this.sqlSelectCommand3.Connection = this.sqlConnection1;
            this.sqlSelectCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@createdByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CreatedByConsumerID")});
            // 
            // getListItemByCreatedByConsumerID
            // 
            this.getListItemByCreatedByConsumerID.SelectCommand = this.sqlSelectCommand3;
            this.getListItemByCreatedByConsumerID.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ConsumerDeleteProfileListItem", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("ConsumerDeleteProfileID", "ConsumerDeleteProfileID"),
                                    new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                    new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                    new global::System.Data.Common.DataColumnMapping("LoggedIn_DeleteSaved", "LoggedIn_DeleteSaved"),
                                    new global::System.Data.Common.DataColumnMapping("LoggedIn_DeleteSubmitted", "LoggedIn_DeleteSubmitted"),
                                    new global::System.Data.Common.DataColumnMapping("Anonymous_DeleteSubmitted", "Anonymous_DeleteSubmitted"),
                                    new global::System.Data.Common.DataColumnMapping("DeletePrefillData", "DeletePrefillData"),
                                    new global::System.Data.Common.DataColumnMapping("DeleteUser", "DeleteUser"),
                                    new global::System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                    new global::System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                                    new global::System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                                    new global::System.Data.Common.DataColumnMapping("ConsumerComment", "ConsumerComment")})});
        }
        
        /// <summary>
        ///Gets entire data, or those with the specified criteria.
        ///</summary>
        public Model.eDocumentDataSet GetAll() {
            Model.eDocumentDataSet retVal = new Model.eDocumentDataSet();
            retVal.EnforceConstraints = false;
            this.consumerDeleteProfileAdapter.Fill(retVal);
            return retVal;
        }
        
        /// <summary>
        ///Gets entire data, or those with the specified criteria.
        ///</summary>
        public Model.eDocumentDataSet GetListItemByCreatedByConsumerID(System.Guid consumerID) {
            Model.eDocumentDataSet retVal = new Model.eDocumentDataSet();
            retVal.EnforceConstraints = false;
            this.getListItemByCreatedByConsumerID.SelectCommand.Parameters["@createdByConsumerID"].Value = consumerID;
            this.getListItemByCreatedByConsumerID.Fill(retVal);
            return retVal;
        }
        
        /// <summary>
        ///Gets entire data, or those with the specified criteria.
        ///</summary>
        public Model.eDocumentDataSet.ConsumerDeleteProfileRow GetByConsumerID(System.Guid consumerID) {
            Model.eDocumentDataSet retVal = new Model.eDocumentDataSet();
            retVal.EnforceConstraints = false;
            eDocument.Server.Model.eDocumentDataSet.ConsumerDeleteProfileRow row = null;
            this.getByCreatedByConsumerID.SelectCommand.Parameters["@createdByConsumerID"].Value = consumerID;
            this.getByCreatedByConsumerID.Fill(retVal);
            if (retVal.ConsumerDeleteProfile != null && retVal.ConsumerDeleteProfile.Count > 0)
            {
                row = retVal.ConsumerDeleteProfile[0];
            }
            return row;
        }
        
        /// <summary>
        ///Saves row update in the specified DataSet
        ///</summary>
        public void Update(Model.eDocumentDataSet ds) {
            this.consumerDeleteProfileAdapter.Update(ds);
        }
    }
}
