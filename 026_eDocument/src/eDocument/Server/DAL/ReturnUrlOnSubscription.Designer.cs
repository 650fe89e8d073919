namespace eDocument.Server.DAL {
    
    /// <summary>
    ///Represents a strong designer-typed DataAdapter.
    ///</summary>
    public class ReturnUrlOnSubscription : System.ComponentModel.Component {

        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;

        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;

        private System.Data.SqlClient.SqlConnection connection;

        private System.Data.SqlClient.SqlDataAdapter GetReturnUrlOnConsumerByConsumerDataAdapter;

        private System.Data.SqlClient.SqlCommand sqlCommand1;

        private System.Data.SqlClient.SqlCommand sqlCommand3;

        private System.Data.SqlClient.SqlCommand sqlCommand4;

        private System.Data.SqlClient.SqlDataAdapter ReturnUrlOnSubscriptionAdapter;

        public ReturnUrlOnSubscription() {
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {

            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();

            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.ReturnUrlOnSubscriptionAdapter = new System.Data.SqlClient.SqlDataAdapter();

            this.GetReturnUrlOnConsumerByConsumerDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand4 = new System.Data.SqlClient.SqlCommand();

			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "dbo.ReturnUrlOnSubscription_Select";
			this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand1.Connection = this.connection;
			this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null), new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16) });
			// 
			// connection
			// 
			this.connection.ConnectionString = "Data Source=devdb2.example\\SQLEXPRESS;Initial Catalog=eDocument.Server;Integrated Sec" +
				"urity=True";
			this.connection.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "dbo.ReturnUrlOnSubscription_Insert";
			this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlInsertCommand1.Connection = this.connection;
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscriptionID"),
            new System.Data.SqlClient.SqlParameter("@SendUrl", System.Data.SqlDbType.VarChar, 500, "SendUrl"),
            new System.Data.SqlClient.SqlParameter("@AbortUrl", System.Data.SqlDbType.VarChar, 500, "AbortUrl"),
            new System.Data.SqlClient.SqlParameter("@SaveUrl", System.Data.SqlDbType.VarChar, 500, "SaveUrl")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "dbo.ReturnUrlOnSubscription_Update";
			this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlUpdateCommand1.Connection = this.connection;
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscriptionID"),
            new System.Data.SqlClient.SqlParameter("@SendUrl", System.Data.SqlDbType.VarChar, 500, "SendUrl"),
            new System.Data.SqlClient.SqlParameter("@AbortUrl", System.Data.SqlDbType.VarChar, 500, "AbortUrl"),
            new System.Data.SqlClient.SqlParameter("@SaveUrl", System.Data.SqlDbType.VarChar, 500, "SaveUrl"),
            new System.Data.SqlClient.SqlParameter("@Original_SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "SubscriptionID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "dbo.ReturnUrlOnSubscription_Delete";
			this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlDeleteCommand1.Connection = this.connection;
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Original_SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "SubscriptionID", System.Data.DataRowVersion.Original, null)});
			// 
			// ReturnUrlOnSubscriptionAdapter
			// 
			this.ReturnUrlOnSubscriptionAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.ReturnUrlOnSubscriptionAdapter.InsertCommand = this.sqlInsertCommand1;
			this.ReturnUrlOnSubscriptionAdapter.SelectCommand = this.sqlSelectCommand1;
			this.ReturnUrlOnSubscriptionAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ReturnUrlOnSubscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SendUrl", "SendUrl"),
                        new System.Data.Common.DataColumnMapping("AbortUrl", "AbortUrl"),
                        new System.Data.Common.DataColumnMapping("SaveUrl", "SaveUrl")})});
			this.ReturnUrlOnSubscriptionAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// GetReturnUrlOnConsumerByConsumerDataAdapter
			// 
			this.GetReturnUrlOnConsumerByConsumerDataAdapter.DeleteCommand = this.sqlCommand1;
			this.GetReturnUrlOnConsumerByConsumerDataAdapter.SelectCommand = this.sqlCommand3;
			this.GetReturnUrlOnConsumerByConsumerDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ReturnUrlOnSubscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SendUrl", "SendUrl"),
                        new System.Data.Common.DataColumnMapping("AbortUrl", "AbortUrl"),
                        new System.Data.Common.DataColumnMapping("SaveUrl", "SaveUrl")})});
			this.GetReturnUrlOnConsumerByConsumerDataAdapter.UpdateCommand = this.sqlCommand4;
			// 
			// sqlCommand1
			// 
			this.sqlCommand1.CommandText = "dbo.ReturnUrlOnSubscription_Delete";
			this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlCommand1.Connection = this.connection;
			this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Original_SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "SubscriptionID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlCommand3
			// 
			this.sqlCommand3.CommandText = "dbo.ReturnUrlOnSubscription_GetBySubscriptionID";
			this.sqlCommand3.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlCommand3.Connection = this.connection;
			this.sqlCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Variant, 0, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscriptionID")});
			// 
			// sqlCommand4
			// 
			this.sqlCommand4.CommandText = "dbo.ReturnUrlOnSubscription_Update";
			this.sqlCommand4.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlCommand4.Connection = this.connection;
			this.sqlCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscriptionID"),
            new System.Data.SqlClient.SqlParameter("@SendUrl", System.Data.SqlDbType.VarChar, 500, "SendUrl"),
            new System.Data.SqlClient.SqlParameter("@AbortUrl", System.Data.SqlDbType.VarChar, 500, "AbortUrl"),
            new System.Data.SqlClient.SqlParameter("@SaveUrl", System.Data.SqlDbType.VarChar, 500, "SaveUrl"),
            new System.Data.SqlClient.SqlParameter("@Original_SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "SubscriptionID", System.Data.DataRowVersion.Original, null)});
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Update(eDocument.Server.Model.eDocumentDataSet ds) {
            this.ReturnUrlOnSubscriptionAdapter.Update(ds);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public eDocument.Server.Model.eDocumentDataSet.ReturnUrlOnSubscriptionRow GetBySubscriptionID(System.Guid subscriptionID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            eDocument.Server.Model.eDocumentDataSet.ReturnUrlOnSubscriptionRow dr = null;
            this.GetReturnUrlOnConsumerByConsumerDataAdapter.SelectCommand.Parameters["@SubscriptionID"].Value = ((System.Guid)(subscriptionID));
            this.GetReturnUrlOnConsumerByConsumerDataAdapter.Fill(ds);
            if (ds.ReturnUrlOnSubscription.Count != 0) {
                dr = ds.ReturnUrlOnSubscription[0];
            }
            return dr;
        }
    }
}
