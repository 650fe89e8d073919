/*
 * Reads and writes rows of the KeyValue table through SqlDataAdapters that the designer code
 * builds. The constructors set the connection strings from configuration, and they do so after
 * InitializeComponent has created the connections. Update saves changes through the one adapter
 * that has insert, update and delete commands. Each Get method writes its arguments into the
 * parameters held on its adapter's select command, fills a new eDocumentDataSet and returns either
 * that dataset or its first row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace eDocument.Server.DAL
{
	public class KeyValue : System.ComponentModel.Component
	{
		/// <summary>
		/// The only adapter with insert, update and delete commands, so Update depends on it alone.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter keyValueAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlDataAdapter getKeyValueBySubscriptionIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlDataAdapter getKeyValueByKeyValueIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlDataAdapter getKeyValueBySubscriptionIDAndFieldRelationNameAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		/// <summary>
		/// Used only by the select on subscription and field relation name; every other command
		/// runs on sqlConnection1.
		/// </summary>
		private System.Data.SqlClient.SqlConnection sqlConnection2;
		private System.Data.SqlClient.SqlDataAdapter getByParentKeyValueIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlCommand1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Adding itself to the container means that disposing the container also disposes this
		/// component.
		/// </summary>
		public KeyValue(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			// This has to come after InitializeComponent, because that method creates the
			// connections and assigns its own connection string, which this line overwrites.
			sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
			sqlConnection2.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		public KeyValue()
		{
			InitializeComponent();
			//Assigns connection string value to the connections.        
			sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
			sqlConnection2.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeyValue));
			this.keyValueAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.getKeyValueBySubscriptionIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.getKeyValueByKeyValueIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.getKeyValueBySubscriptionIDAndFieldRelationNameAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
			this.getByParentKeyValueIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
			// 
			// keyValueAdapter
			// 
			this.keyValueAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.keyValueAdapter.InsertCommand = this.sqlInsertCommand1;
			this.keyValueAdapter.SelectCommand = this.sqlSelectCommand1;
			this.keyValueAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									   new System.Data.Common.DataTableMapping("Table", "KeyValue", new System.Data.Common.DataColumnMapping[] {
																																																					new System.Data.Common.DataColumnMapping("KeyValueID", "KeyValueID"),
																																																					new System.Data.Common.DataColumnMapping("FieldRelationName", "FieldRelationName"),
																																																					new System.Data.Common.DataColumnMapping("FieldCaption", "FieldCaption"),
																																																					new System.Data.Common.DataColumnMapping("FieldValue", "FieldValue"),
																																																					new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
																																																					new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
																																																					new System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
																																																					new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
																																																					new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
																																																					new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
																																																					new System.Data.Common.DataColumnMapping("FieldRelationID", "FieldRelationID"),
																																																					new System.Data.Common.DataColumnMapping("ParentKeyValueID", "ParentKeyValueID")})});
			this.keyValueAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [KeyValue] WHERE (([KeyValueID] = @Original_KeyValueID))";
			this.sqlDeleteCommand1.Connection = this.sqlConnection1;
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@Original_KeyValueID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KeyValueID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "Data Source=sqlhost.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security" +
				"=True";
			this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO [KeyValue] ([KeyValueID], [FieldRelationName], [FieldCaption], [FieldValue], [StartDate], [EndDate], [Sequence], [CreatedByConsumerID], [eDocumentTemplateID], [SubscriptionID], [FieldRelationID], [ParentKeyValueID]) VALUES (@KeyValueID, @FieldRelationName, @FieldCaption, @FieldValue, @StartDate, @EndDate, @Sequence, @CreatedByConsumerID, @eDocumentTemplateID, @SubscriptionID, @FieldRelationID, @ParentKeyValueID);
SELECT KeyValueID, FieldRelationName, FieldCaption, FieldValue, StartDate, EndDate, Sequence, CreatedByConsumerID, eDocumentTemplateID, SubscriptionID, FieldRelationID, ParentKeyValueID FROM KeyValue WHERE (KeyValueID = @KeyValueID)";
			this.sqlInsertCommand1.Connection = this.sqlConnection1;
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@KeyValueID", System.Data.SqlDbType.UniqueIdentifier, 0, "KeyValueID"),
																									new System.Data.SqlClient.SqlParameter("@FieldRelationName", System.Data.SqlDbType.VarChar, 0, "FieldRelationName"),
																									new System.Data.SqlClient.SqlParameter("@FieldCaption", System.Data.SqlDbType.VarChar, 0, "FieldCaption"),
																									new System.Data.SqlClient.SqlParameter("@FieldValue", System.Data.SqlDbType.VarChar, 0, "FieldValue"),
																									new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 0, "StartDate"),
																									new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 0, "EndDate"),
																									new System.Data.SqlClient.SqlParameter("@Sequence", System.Data.SqlDbType.Int, 0, "Sequence"),
																									new System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "CreatedByConsumerID"),
																									new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentTemplateID"),
																									new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubscriptionID"),
																									new System.Data.SqlClient.SqlParameter("@FieldRelationID", System.Data.SqlDbType.UniqueIdentifier, 0, "FieldRelationID"),
																									new System.Data.SqlClient.SqlParameter("@ParentKeyValueID", System.Data.SqlDbType.UniqueIdentifier, 0, "ParentKeyValueID")});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT     KeyValue.*\r\nFROM         KeyValue";
			this.sqlSelectCommand1.Connection = this.sqlConnection1;
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE [KeyValue] SET [KeyValueID] = @KeyValueID, [FieldRelationName] = @FieldRelationName, [FieldCaption] = @FieldCaption, [FieldValue] = @FieldValue, [StartDate] = @StartDate, [EndDate] = @EndDate, [Sequence] = @Sequence, [CreatedByConsumerID] = @CreatedByConsumerID, [eDocumentTemplateID] = @eDocumentTemplateID, [SubscriptionID] = @SubscriptionID, [FieldRelationID] = @FieldRelationID, [ParentKeyValueID] = @ParentKeyValueID WHERE (([KeyValueID] = @Original_KeyValueID));
SELECT KeyValueID, FieldRelationName, FieldCaption, FieldValue, StartDate, EndDate, Sequence, CreatedByConsumerID, eDocumentTemplateID, SubscriptionID, FieldRelationID, ParentKeyValueID FROM KeyValue WHERE (KeyValueID = @KeyValueID)";
			this.sqlUpdateCommand1.Connection = this.sqlConnection1;
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@KeyValueID", System.Data.SqlDbType.UniqueIdentifier, 0, "KeyValueID"),
																									new System.Data.SqlClient.SqlParameter("@FieldRelationName", System.Data.SqlDbType.VarChar, 0, "FieldRelationName"),
																									new System.Data.SqlClient.SqlParameter("@FieldCaption", System.Data.SqlDbType.VarChar, 0, "FieldCaption"),
																									new System.Data.SqlClient.SqlParameter("@FieldValue", System.Data.SqlDbType.VarChar, 0, "FieldValue"),
																									new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 0, "StartDate"),
																									new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 0, "EndDate"),
																									new System.Data.SqlClient.SqlParameter("@Sequence", System.Data.SqlDbType.Int, 0, "Sequence"),
																									new System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "CreatedByConsumerID"),
																									new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentTemplateID"),
																									new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubscriptionID"),
																									new System.Data.SqlClient.SqlParameter("@FieldRelationID", System.Data.SqlDbType.UniqueIdentifier, 0, "FieldRelationID"),
																									new System.Data.SqlClient.SqlParameter("@ParentKeyValueID", System.Data.SqlDbType.UniqueIdentifier, 0, "ParentKeyValueID"),
																									new System.Data.SqlClient.SqlParameter("@Original_KeyValueID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KeyValueID", System.Data.DataRowVersion.Original, null)});
			// 
			// getKeyValueBySubscriptionIDAdapter
			// 
			this.getKeyValueBySubscriptionIDAdapter.SelectCommand = this.sqlSelectCommand2;
			this.getKeyValueBySubscriptionIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																													  new System.Data.Common.DataTableMapping("Table", "KeyValue", new System.Data.Common.DataColumnMapping[] {
																																																									 new System.Data.Common.DataColumnMapping("KeyValueID", "KeyValueID"),
																																																									 new System.Data.Common.DataColumnMapping("FieldRelationName", "FieldRelationName"),
																																																									 new System.Data.Common.DataColumnMapping("FieldCaption", "FieldCaption"),
																																																									 new System.Data.Common.DataColumnMapping("FieldValue", "FieldValue"),
																																																									 new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
																																																									 new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
																																																									 new System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
																																																									 new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
																																																									 new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
																																																									 new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
																																																									 new System.Data.Common.DataColumnMapping("FieldRelationID", "FieldRelationID"),
																																																									 new System.Data.Common.DataColumnMapping("ParentKeyValueID", "ParentKeyValueID")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT     KeyValue.*\r\nFROM         KeyValue\r\nWHERE     (SubscriptionID = " +
				"@subscriptionID)";
			this.sqlSelectCommand2.Connection = this.sqlConnection1;
			this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@subscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscriptionID")});
			// 
			// getKeyValueByKeyValueIDAdapter
			// 
			this.getKeyValueByKeyValueIDAdapter.SelectCommand = this.sqlSelectCommand3;
			this.getKeyValueByKeyValueIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																													  new System.Data.Common.DataTableMapping("Table", "KeyValue", new System.Data.Common.DataColumnMapping[] {
																																																									 new System.Data.Common.DataColumnMapping("KeyValueID", "KeyValueID"),
																																																									 new System.Data.Common.DataColumnMapping("FieldRelationName", "FieldRelationName"),
																																																									 new System.Data.Common.DataColumnMapping("FieldCaption", "FieldCaption"),
																																																									 new System.Data.Common.DataColumnMapping("FieldValue", "FieldValue"),
																																																									 new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
																																																									 new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
																																																									 new System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
																																																									 new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
																																																									 new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
																																																									 new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
																																																									 new System.Data.Common.DataColumnMapping("FieldRelationID", "FieldRelationID"),
																																																									 new System.Data.Common.DataColumnMapping("ParentKeyValueID", "ParentKeyValueID")})});
			// 
			// sqlSelectCommand3
			// 
			this.sqlSelectCommand3.CommandText = "SELECT     KeyValue.*\r\nFROM         KeyValue\r\nWHERE     (KeyValueID = @keyVal" +
				"ueID)";
			this.sqlSelectCommand3.Connection = this.sqlConnection1;
			this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@keyValueID", System.Data.SqlDbType.UniqueIdentifier, 16, "KeyValueID")});
			// 
			// getKeyValueBySubscriptionIDAndFieldRelationNameAdapter
			// 
			this.getKeyValueBySubscriptionIDAndFieldRelationNameAdapter.SelectCommand = this.sqlSelectCommand4;
			this.getKeyValueBySubscriptionIDAndFieldRelationNameAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																			 new System.Data.Common.DataTableMapping("Table", "KeyValue", new System.Data.Common.DataColumnMapping[] {
																																																														  new System.Data.Common.DataColumnMapping("KeyValueID", "KeyValueID"),
																																																														  new System.Data.Common.DataColumnMapping("FieldRelationName", "FieldRelationName"),
																																																														  new System.Data.Common.DataColumnMapping("FieldCaption", "FieldCaption"),
																																																														  new System.Data.Common.DataColumnMapping("FieldValue", "FieldValue"),
																																																														  new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
																																																														  new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
																																																														  new System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
																																																														  new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
																																																														  new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
																																																														  new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
																																																														  new System.Data.Common.DataColumnMapping("FieldRelationID", "FieldRelationID"),
																																																														  new System.Data.Common.DataColumnMapping("ParentKeyValueID", "ParentKeyValueID")})});
			// 
			// sqlSelectCommand4
			// 
			this.sqlSelectCommand4.CommandText = @"SELECT     KeyValue.*
FROM         KeyValue
WHERE     (SubscriptionID = @subscriptionID) AND (FieldRelationName = @fieldRelationName)";
			this.sqlSelectCommand4.Connection = this.sqlConnection2;
			this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@subscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscriptionID"),
																									new System.Data.SqlClient.SqlParameter("@fieldRelationName", System.Data.SqlDbType.VarChar, 400, "FieldRelationName")});
			// 
			// sqlConnection2
			// 
			this.sqlConnection2.ConnectionString = "Data Source=sqlhost.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security" +
				"=True";
			this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
			// 
			// getByParentKeyValueIDAdapter
			// 
			this.getByParentKeyValueIDAdapter.SelectCommand = this.sqlCommand1;
			this.getByParentKeyValueIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																												   new System.Data.Common.DataTableMapping("Table", "KeyValue", new System.Data.Common.DataColumnMapping[] {
																																																								new System.Data.Common.DataColumnMapping("KeyValueID", "KeyValueID"),
																																																								new System.Data.Common.DataColumnMapping("FieldRelationName", "FieldRelationName"),
																																																								new System.Data.Common.DataColumnMapping("FieldCaption", "FieldCaption"),
																																																								new System.Data.Common.DataColumnMapping("FieldValue", "FieldValue"),
																																																								new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
																																																								new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
																																																								new System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
																																																								new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
																																																								new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
																																																								new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
																																																								new System.Data.Common.DataColumnMapping("FieldRelationID", "FieldRelationID"),
																																																								new System.Data.Common.DataColumnMapping("ParentKeyValueID", "ParentKeyValueID")})});
			// 
			// sqlCommand1
			// 
			this.sqlCommand1.CommandText = @"SELECT     KeyValue.*
FROM         KeyValue
WHERE     (ParentKeyValueID = @parentKeyValueID)
ORDER BY FieldRelationName";
			this.sqlCommand1.Connection = this.sqlConnection1;
			this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																							   new System.Data.SqlClient.SqlParameter("@parentKeyValueID", System.Data.SqlDbType.UniqueIdentifier, 16, "ParentKeyValueID")});

		}
		#endregion

		/// <summary>
		/// Each row of the KeyValue table is sent according to its RowState: Added rows are
		/// inserted and Modified rows are updated, matched on the original KeyValueID so that a
		/// changed key still finds its row. Deleted rows are deleted. The insert and update
		/// commands then reselect the row to refresh it.
		/// </summary>
		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
			keyValueAdapter.Update(ds);
		}

		/// <summary>
		/// Gets tables by the subscription's ID.
		/// </summary>
		/// <param name="subscriptionID">Subscription ID.</param>
		/// <returns>Table.</returns>
		public eDocument.Server.Model.eDocumentDataSet GetBySubscriptionID(Guid subscriptionID)
		{
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			// Turning off constraint checks lets KeyValue rows load while the rest of the new
			// dataset stays empty.
			ds.EnforceConstraints = false;

			getKeyValueBySubscriptionIDAdapter.SelectCommand.Parameters["@subscriptionID"].Value = subscriptionID;
			// The "Table" mapping routes the result into ds.KeyValue, and a subscription with no
			// rows gives an empty table.
			getKeyValueBySubscriptionIDAdapter.Fill(ds);

			return ds;
		}

		/// <summary>
		/// Gets the table data by KeyValue ID.
		/// </summary>
		/// <param name="keyValueID">A key value identifier (unique).</param>
		/// <returns>Row, or null if none is found.</returns>
		public eDocument.Server.Model.eDocumentDataSet.KeyValueRow GetByKeyValueID(Guid keyValueID)
		{
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			eDocument.Server.Model.eDocumentDataSet.KeyValueRow row = null;

			getKeyValueByKeyValueIDAdapter.SelectCommand.Parameters["@keyValueID"].Value = keyValueID;
			getKeyValueByKeyValueIDAdapter.Fill(ds);

			// An empty result returns null. If the query matched more than one row, only the first
			// would be returned.
			if(ds.KeyValue.Count != 0)
			{
				row = ds.KeyValue[0];
			}

			return row;
		}

		/// <summary>
		/// Gets the table data by the subscription's ID and the FieldRelation name.
		/// </summary>
		/// <param name="subscriptionID">Subscription ID.</param>
		/// <param name="fieldRelationName">FieldRelationName.</param>
		/// <returns>Table.</returns>
		public eDocument.Server.Model.eDocumentDataSet GetBySubscriptionIDAndFieldRelationName(Guid subscriptionID, string fieldRelationName)
		{
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			ds.EnforceConstraints = false;

			getKeyValueBySubscriptionIDAndFieldRelationNameAdapter.SelectCommand.Parameters["@subscriptionID"].Value = subscriptionID;
			// The parameter size is 400, so a longer name is cut to 400 characters before the
			// comparison.
			getKeyValueBySubscriptionIDAndFieldRelationNameAdapter.SelectCommand.Parameters["@fieldRelationName"].Value = fieldRelationName;
			getKeyValueBySubscriptionIDAndFieldRelationNameAdapter.Fill(ds);

			return ds;
		}


		public eDocument.Server.Model.eDocumentDataSet GetByParentKeyValueID(Guid parentKeyValueID)
		{
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			
			getByParentKeyValueIDAdapter.SelectCommand.Parameters["@parentKeyValueID"].Value = parentKeyValueID;
			// The query sorts child rows by FieldRelationName, and the table keeps that order.
			getByParentKeyValueIDAdapter.Fill(ds);
            
			return ds;
		}

	}
}
