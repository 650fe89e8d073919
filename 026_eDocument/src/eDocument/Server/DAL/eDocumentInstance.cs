/*
 * Reads and writes eDocumentInstance rows of the typed eDocumentDataSet through designer-built
 * SqlDataAdapters whose commands all run on sqlConnection1. Each lookup method sets a parameter on
 * a shared select command, fills a fresh dataset and returns either that dataset or a single row.
 * Update pushes a dataset's pending changes through the one adapter that has insert, update and
 * delete commands. When that adapter deletes a row, it raises its RowUpdated event, which this
 * class forwards as RowDeleted. Both constructors must run InitializeComponent before overwriting
 * the connection strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
	public class eDocumentInstance : System.ComponentModel.Component
	{
		private System.Data.SqlClient.SqlConnection connection;
		/// <summary>
		/// The only adapter with insert, update and delete commands; every other adapter here just
		/// has a select command.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter eDocumentInstanceAdapter;
		private System.Data.SqlClient.SqlDataAdapter getEDocumentInstanceByEDocumentInstanceIDAdapter;
		private System.Data.SqlClient.SqlDataAdapter getEDocumentInstanceByEDocumentTemplateVersionIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlDataAdapter geteDocumentInstanceByReferenceNumberAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private System.Data.SqlClient.SqlDataAdapter getEDocumentInstanceBySubmitUserIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private SqlDataAdapter getByRefIdAndUsername;
		private SqlCommand sqlCommand1;
		private SqlDataAdapter getByExternalRefIdAdapter;
		private SqlCommand sqlCommand2;
		
		/// <summary>
		/// Raised after a delete statement runs during Update, with the adapter's event arguments
		/// passed through unchanged.
		/// </summary>
		public event System.Data.SqlClient.SqlRowUpdatedEventHandler RowDeleted;
		protected void OnRowDeleted(System.Data.SqlClient.SqlRowUpdatedEventArgs e)
		{
			if (RowDeleted != null)
				RowDeleted(this,e);
		}
		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Adding this component to the container means it is disposed when the container is
		/// disposed.
		/// </summary>
		public eDocumentInstance(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			// Runs after InitializeComponent, which assigns the designer's local connection
			// string, so the configured string replaces it.
			connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
			sqlConnection1.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		public eDocumentInstance()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
			// Both overloads replace the designer's connection strings with the configured one.
			connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
			sqlConnection1.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eDocumentInstance));
			this.connection = new System.Data.SqlClient.SqlConnection();
			this.eDocumentInstanceAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.getEDocumentInstanceByEDocumentInstanceIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.getEDocumentInstanceByEDocumentTemplateVersionIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.geteDocumentInstanceByReferenceNumberAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.getEDocumentInstanceBySubmitUserIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
			this.getByRefIdAndUsername = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
			this.getByExternalRefIdAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
			// 
			// connection
			// 
			this.connection.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=T" +
				"rue";
			this.connection.FireInfoMessageEventOnUserErrors = false;
			// 
			// eDocumentInstanceAdapter
			// 
			this.eDocumentInstanceAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.eDocumentInstanceAdapter.InsertCommand = this.sqlInsertCommand1;
			this.eDocumentInstanceAdapter.MissingMappingAction = System.Data.MissingMappingAction.Error;
			this.eDocumentInstanceAdapter.SelectCommand = this.sqlSelectCommand1;
			this.eDocumentInstanceAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new System.Data.Common.DataColumnMapping("PeriodOnSubscriptionId", "PeriodOnSubscriptionId")})});
			this.eDocumentInstanceAdapter.UpdateCommand = this.sqlUpdateCommand1;
			this.eDocumentInstanceAdapter.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.Adapter_RowUpdated);
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [eDocumentInstance] WHERE (([eDocumentInstanceID] = @Original_eDocume" +
				"ntInstanceID))";
			this.sqlDeleteCommand1.Connection = this.sqlConnection1;
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_eDocumentInstanceID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "eDocumentInstanceID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=T" +
				"rue";
			this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
			this.sqlInsertCommand1.Connection = this.sqlConnection1;
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentInstanceID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateVersionID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateVersionID"),
            new System.Data.SqlClient.SqlParameter("@IsSubmitted", System.Data.SqlDbType.Bit, 1, "IsSubmitted"),
            new System.Data.SqlClient.SqlParameter("@IsSaved", System.Data.SqlDbType.Bit, 1, "IsSaved"),
            new System.Data.SqlClient.SqlParameter("@SubmittedOn", System.Data.SqlDbType.DateTime, 8, "SubmittedOn"),
            new System.Data.SqlClient.SqlParameter("@SavedOn", System.Data.SqlDbType.DateTime, 8, "SavedOn"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 8, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@SubmitUserID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubmitUserID"),
            new System.Data.SqlClient.SqlParameter("@SectionIndex", System.Data.SqlDbType.Int, 4, "SectionIndex"),
            new System.Data.SqlClient.SqlParameter("@PathIndex", System.Data.SqlDbType.Int, 4, "PathIndex"),
            new System.Data.SqlClient.SqlParameter("@Binary", System.Data.SqlDbType.VarBinary, -1, "Binary"),
            new System.Data.SqlClient.SqlParameter("@SubmittedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubmittedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@IsDeleted", System.Data.SqlDbType.Bit, 1, "IsDeleted"),
            new System.Data.SqlClient.SqlParameter("@ReferenceNumber", System.Data.SqlDbType.VarChar, 200, "ReferenceNumber"),
            new System.Data.SqlClient.SqlParameter("@IsCoreModelDeleted", System.Data.SqlDbType.Bit, 1, "IsCoreModelDeleted"),
            new System.Data.SqlClient.SqlParameter("@CoreModelDeletedOn", System.Data.SqlDbType.DateTime, 8, "CoreModelDeletedOn"),
            new System.Data.SqlClient.SqlParameter("@ExternalReferenceID", System.Data.SqlDbType.VarChar, 200, "ExternalReferenceID"),
            new System.Data.SqlClient.SqlParameter("@QueryString", System.Data.SqlDbType.VarChar, 1000, "QueryString"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 400, "Name"),
            new System.Data.SqlClient.SqlParameter("@Hash", System.Data.SqlDbType.VarChar, 400, "Hash"),
            new System.Data.SqlClient.SqlParameter("@EncryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 16, "EncryptionKeyId"),
            new System.Data.SqlClient.SqlParameter("@Meta", System.Data.SqlDbType.Text, 2147483647, "Meta"),
            new System.Data.SqlClient.SqlParameter("@PeriodOnSubscriptionId", System.Data.SqlDbType.UniqueIdentifier, 16, "PeriodOnSubscriptionId")});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
			this.sqlSelectCommand1.Connection = this.sqlConnection1;
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
			this.sqlUpdateCommand1.Connection = this.sqlConnection1;
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentInstanceID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateVersionID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateVersionID"),
            new System.Data.SqlClient.SqlParameter("@IsSubmitted", System.Data.SqlDbType.Bit, 1, "IsSubmitted"),
            new System.Data.SqlClient.SqlParameter("@IsSaved", System.Data.SqlDbType.Bit, 1, "IsSaved"),
            new System.Data.SqlClient.SqlParameter("@SubmittedOn", System.Data.SqlDbType.DateTime, 8, "SubmittedOn"),
            new System.Data.SqlClient.SqlParameter("@SavedOn", System.Data.SqlDbType.DateTime, 8, "SavedOn"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 8, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@SubmitUserID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubmitUserID"),
            new System.Data.SqlClient.SqlParameter("@SectionIndex", System.Data.SqlDbType.Int, 4, "SectionIndex"),
            new System.Data.SqlClient.SqlParameter("@PathIndex", System.Data.SqlDbType.Int, 4, "PathIndex"),
            new System.Data.SqlClient.SqlParameter("@Binary", System.Data.SqlDbType.VarBinary, -1, "Binary"),
            new System.Data.SqlClient.SqlParameter("@SubmittedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubmittedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@IsDeleted", System.Data.SqlDbType.Bit, 1, "IsDeleted"),
            new System.Data.SqlClient.SqlParameter("@ReferenceNumber", System.Data.SqlDbType.VarChar, 200, "ReferenceNumber"),
            new System.Data.SqlClient.SqlParameter("@IsCoreModelDeleted", System.Data.SqlDbType.Bit, 1, "IsCoreModelDeleted"),
            new System.Data.SqlClient.SqlParameter("@CoreModelDeletedOn", System.Data.SqlDbType.DateTime, 8, "CoreModelDeletedOn"),
            new System.Data.SqlClient.SqlParameter("@ExternalReferenceID", System.Data.SqlDbType.VarChar, 200, "ExternalReferenceID"),
            new System.Data.SqlClient.SqlParameter("@QueryString", System.Data.SqlDbType.VarChar, 1000, "QueryString"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 400, "Name"),
            new System.Data.SqlClient.SqlParameter("@Hash", System.Data.SqlDbType.VarChar, 400, "Hash"),
            new System.Data.SqlClient.SqlParameter("@EncryptionKeyId", System.Data.SqlDbType.UniqueIdentifier, 16, "EncryptionKeyId"),
            new System.Data.SqlClient.SqlParameter("@Meta", System.Data.SqlDbType.Text, 2147483647, "Meta"),
            new System.Data.SqlClient.SqlParameter("@PeriodOnSubscriptionId", System.Data.SqlDbType.UniqueIdentifier, 16, "PeriodOnSubscriptionId"),
            new System.Data.SqlClient.SqlParameter("@Original_eDocumentInstanceID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "eDocumentInstanceID", System.Data.DataRowVersion.Original, null)});
			// 
			// getEDocumentInstanceByEDocumentInstanceIDAdapter
			// 
			this.getEDocumentInstanceByEDocumentInstanceIDAdapter.SelectCommand = this.sqlSelectCommand2;
			this.getEDocumentInstanceByEDocumentInstanceIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new System.Data.Common.DataColumnMapping("PeriodOnSubscriptionId", "PeriodOnSubscriptionId")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
			this.sqlSelectCommand2.Connection = this.sqlConnection1;
			this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentInstanceID")});
			// 
			// getEDocumentInstanceByEDocumentTemplateVersionIDAdapter
			// 
			this.getEDocumentInstanceByEDocumentTemplateVersionIDAdapter.SelectCommand = this.sqlSelectCommand3;
			this.getEDocumentInstanceByEDocumentTemplateVersionIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new System.Data.Common.DataColumnMapping("PeriodOnSubscriptionId", "PeriodOnSubscriptionId")})});
			// 
			// sqlSelectCommand3
			// 
			this.sqlSelectCommand3.CommandText = resources.GetString("sqlSelectCommand3.CommandText");
			this.sqlSelectCommand3.Connection = this.sqlConnection1;
			this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateVersionID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateVersionID")});
			// 
			// geteDocumentInstanceByReferenceNumberAdapter
			// 
			this.geteDocumentInstanceByReferenceNumberAdapter.SelectCommand = this.sqlSelectCommand4;
			this.geteDocumentInstanceByReferenceNumberAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new System.Data.Common.DataColumnMapping("PeriodOnSubscriptionId", "PeriodOnSubscriptionId")})});
			// 
			// sqlSelectCommand4
			// 
			this.sqlSelectCommand4.CommandText = resources.GetString("sqlSelectCommand4.CommandText");
			this.sqlSelectCommand4.Connection = this.sqlConnection1;
			this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ReferenceNumber", System.Data.SqlDbType.VarChar, 200, "ReferenceNumber")});
			// 
			// getEDocumentInstanceBySubmitUserIDAdapter
			// 
			this.getEDocumentInstanceBySubmitUserIDAdapter.MissingMappingAction = System.Data.MissingMappingAction.Error;
			this.getEDocumentInstanceBySubmitUserIDAdapter.SelectCommand = this.sqlSelectCommand5;
			this.getEDocumentInstanceBySubmitUserIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new System.Data.Common.DataColumnMapping("PeriodOnSubscriptionId", "PeriodOnSubscriptionId")})});
			// 
			// sqlSelectCommand5
			// 
			this.sqlSelectCommand5.CommandText = resources.GetString("sqlSelectCommand5.CommandText");
			this.sqlSelectCommand5.Connection = this.sqlConnection1;
			this.sqlSelectCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@submitUserID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubmitUserID")});
			// 
			// getByRefIdAndUsername
			// 
			this.getByRefIdAndUsername.SelectCommand = this.sqlCommand1;
			this.getByRefIdAndUsername.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("Meta", "Meta"),
                        new System.Data.Common.DataColumnMapping("PeriodOnSubscriptionId", "PeriodOnSubscriptionId")})});
			// 
			// sqlCommand1
			// 
			this.sqlCommand1.CommandText = resources.GetString("sqlCommand1.CommandText");
			this.sqlCommand1.Connection = this.sqlConnection1;
			this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ReferenceNumber", System.Data.SqlDbType.VarChar, 200, "ReferenceNumber"),
            new System.Data.SqlClient.SqlParameter("@Username", System.Data.SqlDbType.VarChar, 200, "Username")});
			// 
			// getByExternalRefIdAdapter
			// 
			this.getByExternalRefIdAdapter.SelectCommand = this.sqlCommand2;
			this.getByExternalRefIdAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("IsSubmitted", "IsSubmitted"),
                        new System.Data.Common.DataColumnMapping("IsSaved", "IsSaved"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SectionIndex", "SectionIndex"),
                        new System.Data.Common.DataColumnMapping("PathIndex", "PathIndex"),
                        new System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Hash", "Hash"),
                        new System.Data.Common.DataColumnMapping("EncryptionKeyId", "EncryptionKeyId"),
                        new System.Data.Common.DataColumnMapping("Meta", "Meta")})});
			// 
			// sqlCommand2
			// 
			this.sqlCommand2.CommandText = resources.GetString("sqlCommand2.CommandText");
			this.sqlCommand2.Connection = this.sqlConnection1;
			this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ExternalReferenceID", System.Data.SqlDbType.VarChar, 200, "ExternalReferenceID")});
		}
		#endregion

		/// <summary>
		/// Adapter.Update runs the insert, update or delete command matching each pending row's
		/// state. The update and delete commands match rows on the Original version of
		/// eDocumentInstanceID, so a row whose key was changed in memory is still found. Each
		/// delete also fires RowDeleted through Adapter_RowUpdated.
		/// </summary>
		public void Update(eDocumentDataSet ds)
		{		
			eDocumentInstanceAdapter.Update(ds);
		}

		public eDocumentDataSet.eDocumentInstanceRow GetByEDocumentInstanceID(Guid eDocumentInstanceID)
		{	
			eDocumentDataSet ds = new eDocumentDataSet();
			// Constraint checks are off so that filling only this table cannot throw on the typed
			// dataset's constraints.
			ds.EnforceConstraints = false;
			eDocumentDataSet.eDocumentInstanceRow eDocumentInstanceRow = null;
					
			// The value stays on the shared command object until the next call to this method
			// overwrites it.
			this.getEDocumentInstanceByEDocumentInstanceIDAdapter.SelectCommand.Parameters["@eDocumentInstanceID"].Value = eDocumentInstanceID;		
			this.getEDocumentInstanceByEDocumentInstanceIDAdapter.Fill(ds);
			// Zero rows gives null; if several rows came back, the first in fill order is returned
			// without error.
			if(ds.eDocumentInstance.Count != 0)
			{
				eDocumentInstanceRow = ds.eDocumentInstance[0];
			}
			return eDocumentInstanceRow;
		}

		public eDocumentDataSet.eDocumentInstanceRow GetByReferenceNumber(string referenceNumber)
		{
			eDocumentDataSet ds = new eDocumentDataSet();
			ds.EnforceConstraints = false;
			eDocumentDataSet.eDocumentInstanceRow eDocumentInstanceRow = null;

			this.geteDocumentInstanceByReferenceNumberAdapter.SelectCommand.Parameters["@referenceNumber"].Value = referenceNumber;
			this.geteDocumentInstanceByReferenceNumberAdapter.Fill(ds);
			// Exactly one match is returned and none gives null. With three matches, for example,
			// the method throws and the message reports the count 3.
			if(ds.eDocumentInstance.Count == 1)
			{
				eDocumentInstanceRow = ds.eDocumentInstance[0];
			}
			else if(ds.eDocumentInstance.Count > 1)
			{
				throw new InvalidOperationException($"RefId {referenceNumber} returned multiple instances {ds.eDocumentInstance.Count}, use instanceId to ensure a unique instance is returned.");
			}
			return eDocumentInstanceRow;
		}


		#region GetByExternalReferenceId
		public eDocumentDataSet.eDocumentInstanceRow GetByExternalReferenceId(string refId)
		{
			eDocumentDataSet ds = new eDocumentDataSet();
			ds.EnforceConstraints = false;
			eDocumentDataSet.eDocumentInstanceRow row = null;

			// Same one-row, null-or-throw rule as GetByReferenceNumber, applied to the external
			// reference column.
			this.getByExternalRefIdAdapter.SelectCommand.Parameters["@ExternalReferenceId"].Value = refId;
			this.getByExternalRefIdAdapter.Fill(ds);
			if (ds.eDocumentInstance.Count == 1)
			{
				row = ds.eDocumentInstance[0];
			}
			else if (ds.eDocumentInstance.Count > 1)
			{
				throw new InvalidOperationException($"ExternalRefId {refId} returned multiple instances {ds.eDocumentInstance.Count}, use instanceId to ensure a unique instance is returned.");
			}
			return row;
		}
		#endregion

		/// <summary>
		/// Returns the whole filled dataset, whose eDocumentInstance table may be empty; the caller
		/// reads the rows from it.
		/// </summary>
		public eDocumentDataSet GetByEDocumentTemplateVersionID(Guid eDocumentTemplateVersionID)
		{	
			eDocumentDataSet ds = new eDocumentDataSet();
			ds.EnforceConstraints = false;
					
			this.getEDocumentInstanceByEDocumentTemplateVersionIDAdapter.SelectCommand.Parameters["@eDocumentTemplateVersionID"].Value = eDocumentTemplateVersionID;		
			this.getEDocumentInstanceByEDocumentTemplateVersionIDAdapter.Fill(ds);
			
			return ds;
		}

		public eDocumentDataSet GetBySubmitUserID(Guid submitUserID)
		{	
			eDocumentDataSet ds = new eDocumentDataSet();
			ds.EnforceConstraints = false;
					
			// The select command's parameter is declared as "@submitUserID", matching the name
			// used here.
			this.getEDocumentInstanceBySubmitUserIDAdapter.SelectCommand.Parameters["@submitUserID"].Value = submitUserID;		
			this.getEDocumentInstanceBySubmitUserIDAdapter.Fill(ds);
			
			return ds;
		}

		protected void Adapter_RowUpdated(object sender, System.Data.SqlClient.SqlRowUpdatedEventArgs e)
		{
			// Inserts and updates also reach this handler but are ignored; only deletes are
			// forwarded.
			if(e.StatementType == System.Data.StatementType.Delete)
			{
				OnRowDeleted(e);
			}
		}

		#region GetByReferenceNumber
		/// <summary>
		/// Narrows the reference-number lookup by username as well. It returns null on no match and
		/// throws when more than one row matches both values.
		/// </summary>
		public eDocumentDataSet.eDocumentInstanceRow GetByReferenceNumber(string referenceNumber, string username)
		{
			eDocumentDataSet ds = new eDocumentDataSet();
			ds.EnforceConstraints = false;
			eDocumentDataSet.eDocumentInstanceRow row = null;

			this.getByRefIdAndUsername.SelectCommand.Parameters["@referenceNumber"].Value = referenceNumber;
			this.getByRefIdAndUsername.SelectCommand.Parameters["@Username"].Value = username;
			this.getByRefIdAndUsername.Fill(ds);

			if (ds.eDocumentInstance.Count == 1)
				row = ds.eDocumentInstance[0];

			if (ds.eDocumentInstance.Count > 1)
				throw new InvalidOperationException($"Unable to resolve unique instance for refId {referenceNumber}, user {username}. Multiple instances returned: {ds.eDocumentInstance.Count}");

			return row;
		}
		#endregion
	}
}
