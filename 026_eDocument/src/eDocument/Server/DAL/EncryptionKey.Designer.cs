namespace eDocument.Server.DAL
{
    using System;

    /// <summary>
    ///Represents the EncryptionKey DB table.
    ///</summary>
    public class EncryptionKey : System.ComponentModel.Component
    {

        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private System.Data.SqlClient.SqlConnection sqlConnection1;

        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;

        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;

        private System.Data.SqlClient.SqlDataAdapter getByConsumerIDAdapter;

        private System.Data.SqlClient.SqlDataAdapter getByEncryptionKeyId;

        private System.Data.SqlClient.SqlCommand sqlCommand1;

        private System.Data.SqlClient.SqlDataAdapter encryptionKeyAdapter;

        /// <summary>
        /// Designer support - do not modify the following code
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EncryptionKey));
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.encryptionKeyAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.getByEncryptionKeyId = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     EncryptionKey.*" + "\r\nFROM         EncryptionKey";
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbhost.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security" +
    "=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EncryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 0, "EncryptionKeyId"),
            new System.Data.SqlClient.SqlParameter("@KeyName", System.Data.SqlDbType.VarChar, 0, "KeyName"),
            new System.Data.SqlClient.SqlParameter("@ConsumerId", System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerId"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@FromUrl", System.Data.SqlDbType.VarChar, 0, "FromUrl"),
            new System.Data.SqlClient.SqlParameter("@PublicKey", System.Data.SqlDbType.Text, 0, "PublicKey"),
            new System.Data.SqlClient.SqlParameter("@KeyType", System.Data.SqlDbType.VarChar, 0, "KeyType"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.Text, 0, "Comment")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EncryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 0, "EncryptionKeyId"),
            new System.Data.SqlClient.SqlParameter("@KeyName", System.Data.SqlDbType.VarChar, 0, "KeyName"),
            new System.Data.SqlClient.SqlParameter("@ConsumerId", System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerId"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@FromUrl", System.Data.SqlDbType.VarChar, 0, "FromUrl"),
            new System.Data.SqlClient.SqlParameter("@PublicKey", System.Data.SqlDbType.Text, 0, "PublicKey"),
            new System.Data.SqlClient.SqlParameter("@KeyType", System.Data.SqlDbType.VarChar, 0, "KeyType"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.Text, 0, "Comment"),
            new System.Data.SqlClient.SqlParameter("@Original_EncryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "EncryptionKeyId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [EncryptionKey] WHERE (([EncryptionKeyId] = @Original_EncryptionKeyId" +
    "))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_EncryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "EncryptionKeyId", System.Data.DataRowVersion.Original, null)});
            // 
            // encryptionKeyAdapter
            // 
            this.encryptionKeyAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.encryptionKeyAdapter.InsertCommand = this.sqlInsertCommand1;
            this.encryptionKeyAdapter.SelectCommand = this.sqlSelectCommand1;
            this.encryptionKeyAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "EncryptionKey", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("KeyName", "KeyName"),
                        new System.Data.Common.DataColumnMapping("ConsumerId", "ConsumerId"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("FromUrl", "FromUrl"),
                        new System.Data.Common.DataColumnMapping("PublicKey", "PublicKey"),
                        new System.Data.Common.DataColumnMapping("KeyType", "KeyType"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment")})});
            this.encryptionKeyAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT     *" + "\r\nFROM         EncryptionKey" + "\r\nWHERE     (ConsumerID = @ConsumerID)";
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerId")});
            // 
            // getByConsumerIDAdapter
            // 
            this.getByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "EncryptionKey", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("KeyName", "KeyName"),
                        new System.Data.Common.DataColumnMapping("ConsumerId", "ConsumerId"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("FromUrl", "FromUrl"),
                        new System.Data.Common.DataColumnMapping("PublicKey", "PublicKey"),
                        new System.Data.Common.DataColumnMapping("KeyType", "KeyType"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment")})});
            // 
            // getByEncryptionKeyId
            // 
            this.getByEncryptionKeyId.SelectCommand = this.sqlCommand1;
            this.getByEncryptionKeyId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "EncryptionKey", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("KeyName", "KeyName"),
                        new System.Data.Common.DataColumnMapping("ConsumerId", "ConsumerId"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("FromUrl", "FromUrl"),
                        new System.Data.Common.DataColumnMapping("PublicKey", "PublicKey"),
                        new System.Data.Common.DataColumnMapping("KeyType", "KeyType"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "SELECT     EncryptionKeyId, KeyName, ConsumerId, CreatedOn, FromUrl, PublicKey, " +
    "KeyType, Comment\r\nFROM         EncryptionKey\r\nWHERE     (EncryptionKeyId = @" +
    "encryptionKeyId)";
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@encryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 16, "EncryptionKeyId")});
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        public EncryptionKey()
        {
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>
        /// Updates the EncryptionKey in DB according to input dataset.
        /// </summary>
        /// <param name="ds">The input dataset.</param>
        public void Update(eDocument.Server.Model.eDocumentDataSet ds)
        {
            this.encryptionKeyAdapter.Update(ds);
        }

        /// <summary>
        /// Selects an encryption key by the given consumerID.
        /// </summary>
        /// <param name="consumerID">The consumer id</param>
        /// <returns>The Encryption key associated with the specific consumer</returns>
        public eDocument.Server.Model.eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            eDocument.Server.Model.eDocumentDataSet encryptionKeysDataSet = new eDocument.Server.Model.eDocumentDataSet();
            encryptionKeysDataSet.EnforceConstraints = false;
            this.getByConsumerIDAdapter.SelectCommand.Parameters["@consumerID"].Value = consumerID;
            this.getByConsumerIDAdapter.Fill(encryptionKeysDataSet);
            return encryptionKeysDataSet;
        }

        /// <summary>
        /// Gets Encryption Key by its ID.
        /// </summary>
        /// <param name="encryptionKeyId">The encryption key id</param>
        /// <returns>The encription key row</returns>
        public eDocument.Server.Model.eDocumentDataSet.EncryptionKeyRow GetByEncryptionKeyId(Guid encryptionKeyId)
        {
            eDocument.Server.Model.eDocumentDataSet encryptionKeysDataSet = new eDocument.Server.Model.eDocumentDataSet();
            encryptionKeysDataSet.EnforceConstraints = false;
            eDocument.Server.Model.eDocumentDataSet.EncryptionKeyRow encryptionKeyRow = null;
            this.getByEncryptionKeyId.SelectCommand.Parameters["@encryptionKeyId"].Value = encryptionKeyId;
            this.getByEncryptionKeyId.Fill(encryptionKeysDataSet);

            if ((encryptionKeysDataSet.EncryptionKey != null) && (encryptionKeysDataSet.EncryptionKey.Count != 0))
            {
                encryptionKeyRow = encryptionKeysDataSet.EncryptionKey[0];
            }

            return encryptionKeyRow;
        }

        /// <summary>
        /// Deletes an enctryption key by the given id
        /// </summary>
        /// <param name="encryptionKeyId">The encryption key id</param>
        public void Delete(Guid encryptionKeyId)
        {
            eDocument.Server.Model.eDocumentDataSet.EncryptionKeyRow encyptionKeyrow = this.GetByEncryptionKeyId(encryptionKeyId);
            if (encyptionKeyrow != null)
            {
                encyptionKeyrow.Delete();
                this.Update((eDocument.Server.Model.eDocumentDataSet)encyptionKeyrow.Table.DataSet);
            }
        }
    }
}
