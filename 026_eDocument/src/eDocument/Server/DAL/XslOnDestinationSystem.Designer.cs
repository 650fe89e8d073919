namespace eDocument.Server.DAL
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using eDocument.Server.Model;
	using System.ComponentModel;

	
	/// <summary>
	///		Data access for the links between XSL documents and destination systems.
	/// </summary>
	public class XslOnDestinationSystem : Component
	{


		public XslOnDestinationSystem()
		{
			InitializeComponent();
			this.sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		#region Component Designer generated code
		
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlCommand deleteCommand;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlDataAdapter getByTemplateIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlDataAdapter getByXslIDAndDestinationSystemIDAdapter;
		private System.Data.SqlClient.SqlDataAdapter adapter;
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XslOnDestinationSystem));
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.adapter = new System.Data.SqlClient.SqlDataAdapter();
			this.deleteCommand = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.getByTemplateIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.getByXslIDAndDestinationSystemIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT     XslOnDestinationSystem.*" + "\r\nFROM         XslOnDestinationSystem";
			this.sqlSelectCommand1.Connection = this.sqlConnection1;
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "Data Source=devdb.example;Initial Catalog=eDocument.Server;Integrated Security=True";
			this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO [XslOnDestinationSystem] ([XslID], [DestinationSystemID]) VALUES (@Xs" +
				"lID, @DestinationSystemID)";
			this.sqlInsertCommand1.Connection = this.sqlConnection1;
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@XslID", System.Data.SqlDbType.UniqueIdentifier, 0, "XslID"),
																									new System.Data.SqlClient.SqlParameter("@DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 0, "DestinationSystemID")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE [XslOnDestinationSystem] SET [XslID] = @XslID, [DestinationSystemID] = @DestinationSystemID" +
				" WHERE (([XslID] = @Original_XslID) AND ([DestinationSystemID] = @Original_DestinationSystemID))";
			this.sqlUpdateCommand1.Connection = this.sqlConnection1;
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@XslID", System.Data.SqlDbType.UniqueIdentifier, 0, "XslID"),
																									new System.Data.SqlClient.SqlParameter("@DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 0, "DestinationSystemID"),
																									new System.Data.SqlClient.SqlParameter("@Original_XslID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "XslID", System.Data.DataRowVersion.Original, null),
																									new System.Data.SqlClient.SqlParameter("@Original_DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DestinationSystemID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [XslOnDestinationSystem] WHERE (([XslID] = @Original_XslID) AND ([Des" +
				"tinationSystemID] = @Original_DestinationSystemID))";
			this.sqlDeleteCommand1.Connection = this.sqlConnection1;
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@Original_XslID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "XslID", System.Data.DataRowVersion.Original, null),
																									new System.Data.SqlClient.SqlParameter("@Original_DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DestinationSystemID", System.Data.DataRowVersion.Original, null)});
			// 
			// adapter
			// 
			this.adapter.DeleteCommand = this.sqlDeleteCommand1;
			this.adapter.InsertCommand = this.sqlInsertCommand1;
			this.adapter.SelectCommand = this.sqlSelectCommand1;
			this.adapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							   new System.Data.Common.DataTableMapping("Table", "XslOnDestinationSystem", new System.Data.Common.DataColumnMapping[] {
																																																						new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																						new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID")})});
			this.adapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// deleteCommand
			// 
			this.deleteCommand.Connection = this.sqlConnection1;
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
			this.sqlSelectCommand2.Connection = this.sqlConnection1;
			this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@TemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "TemplateID")});
			// 
			// getByTemplateIDAdapter
			// 
			this.getByTemplateIDAdapter.SelectCommand = this.sqlSelectCommand2;
			this.getByTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											  new System.Data.Common.DataTableMapping("Table", "XslOnDestinationSystem", new System.Data.Common.DataColumnMapping[] {
																																																						  new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																						  new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID")})});
			// 
			// sqlSelectCommand3
			// 
			this.sqlSelectCommand3.CommandText = "SELECT     XslID, DestinationSystemID" + "\r\nFROM         XslOnDestinationSystem" + "\r\nWHERE     (XslID" +
				" = @XslID) AND (DestinationSystemID = @DestinationSystemID)";
			this.sqlSelectCommand3.Connection = this.sqlConnection1;
			this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@XslID", System.Data.SqlDbType.UniqueIdentifier, 16, "XslID"),
																									new System.Data.SqlClient.SqlParameter("@DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 16, "DestinationSystemID")});
			// 
			// getByXslIDAndDestinationSystemIDAdapter
			// 
			this.getByXslIDAndDestinationSystemIDAdapter.SelectCommand = this.sqlSelectCommand3;
			this.getByXslIDAndDestinationSystemIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																															   new System.Data.Common.DataTableMapping("Table", "XslOnDestinationSystem", new System.Data.Common.DataColumnMapping[] {
																																																							   new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																							   new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID")})});
			
		}
		#endregion
	

		/// <summary>
		///		This handles updates with an explicit sql statement.
		/// </summary>
		public void Update(eDocumentDataSet ds)
		{
			this.adapter.Update(ds);
		} 
		public eDocumentDataSet GetByTemplateID(Guid templateID)
		{
			eDocumentDataSet dataSet1 = new eDocumentDataSet();
			dataSet1.EnforceConstraints = false;
			this.getByTemplateIDAdapter.SelectCommand.Parameters["@templateID"].Value = templateID;
			this.getByTemplateIDAdapter.Fill(dataSet1);
			return dataSet1;
		}

		/// <summary>
		///		Gets data from the database into a typed dataset
		///		using GetByXslIDAndDestinationSystemID.
		/// </summary>
		public eDocumentDataSet.XslOnDestinationSystemRow GetByXslIDAndDestinationSystemID(Guid xslID, Guid destinationSystemID)
		{
			eDocumentDataSet dataSet1 = new eDocumentDataSet();
			dataSet1.EnforceConstraints = false;
			eDocumentDataSet.XslOnDestinationSystemRow row = null;
			this.getByXslIDAndDestinationSystemIDAdapter.SelectCommand.Parameters["@xslID"].Value = xslID;
			this.getByXslIDAndDestinationSystemIDAdapter.SelectCommand.Parameters["@destinationSystemID"].Value = destinationSystemID;
			this.getByXslIDAndDestinationSystemIDAdapter.Fill(dataSet1);
			if (dataSet1.XslOnDestinationSystem.Count != 0)
			{
				row = dataSet1.XslOnDestinationSystem[0];
			}
			return row;
		}
		
		public void Delete(Guid xslID, Guid destinationSystemID)
		{
			using (System.Data.SqlClient.SqlConnection sqlConnection = 
					   new System.Data.SqlClient.SqlConnection(Common.ConfigurationSettings.Instance.DatabaseConnectionString))
			{
				using (this.deleteCommand)
				{
					sqlConnection.Open();
					this.deleteCommand.Connection=sqlConnection;
					this.deleteCommand.CommandText = "DELETE FROM XslOnDestinationSystem WHERE XslID = @XslID AND DestinationSystemID = @DestinationSystemID";
					this.deleteCommand.Parameters.Clear();
					this.deleteCommand.Parameters.AddWithValue("@XslID", xslID);
					this.deleteCommand.Parameters.AddWithValue("@DestinationSystemID", destinationSystemID);
					this.deleteCommand.ExecuteNonQuery();
				}
			}
		}

		public void Delete(Guid xslID)
		{
			using (System.Data.SqlClient.SqlConnection sqlConnection = 
					   new System.Data.SqlClient.SqlConnection(Common.ConfigurationSettings.Instance.DatabaseConnectionString))
			{
				using (System.Data.SqlClient.SqlCommand sqlCommand=new System.Data.SqlClient.SqlCommand())
				{
					sqlCommand.Connection=sqlConnection;
					sqlCommand.CommandText = "DELETE FROM XslOnDestinationSystem WHERE XslID = @XslID";
					sqlCommand.Parameters.AddWithValue("@XslID", xslID);
					sqlConnection.Open();
					sqlCommand.ExecuteNonQuery();
				}
			}
		}
	}
} 
