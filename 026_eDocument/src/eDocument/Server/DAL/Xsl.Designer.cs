namespace eDocument.Server.DAL
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using eDocument.Server.Model;
	
	using System.ComponentModel;

	
	/// <summary>
	///		The strongly-typed class members for the stored procedures contained in 'eDocument.Server'..
	/// </summary>
	public class Xsl : Component
	{
		private System.ComponentModel.Container components = null;

		public Xsl(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		public Xsl()
		{
			InitializeComponent();
			this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		private System.Data.SqlClient.SqlDataAdapter xslAdapter;
		private System.Data.SqlClient.SqlConnection connection;
		private System.Data.SqlClient.SqlDataAdapter getXslByConsumerIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlDataAdapter getXslByXslIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private System.Data.SqlClient.SqlDataAdapter getXslByDestinationSystemIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private System.Data.SqlClient.SqlDataAdapter getXslByDestinationSystemIDAndTemplateIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand6;
		private System.Data.SqlClient.SqlDataAdapter getXslByTemplateIDAdapter;
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xsl));
			this.xslAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.connection = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.getXslByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.getXslByXslIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.getXslByDestinationSystemIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
			this.getXslByDestinationSystemIDAndTemplateIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
			this.getXslByTemplateIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			// 
			// xslAdapter
			// 
			this.xslAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.xslAdapter.InsertCommand = this.sqlInsertCommand1;
			this.xslAdapter.SelectCommand = this.sqlSelectCommand1;
			this.xslAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "Xsl", new System.Data.Common.DataColumnMapping[] {
																																																	   new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																	   new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																	   new System.Data.Common.DataColumnMapping("Comment", "Comment"),
																																																	   new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
																																																	   new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
																																																	   new System.Data.Common.DataColumnMapping("Binary", "Binary")})});
			this.xslAdapter.UpdateCommand = this.sqlUpdateCommand1;
			this.xslAdapter.RowUpdating+=new System.Data.SqlClient.SqlRowUpdatingEventHandler(Adapter_RowUpdating);
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "[Xsl_Delete]";
			this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlDeleteCommand1.Connection = this.connection;
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
																									new System.Data.SqlClient.SqlParameter("@Original_XslID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "XslID", System.Data.DataRowVersion.Original, null)});
			// 
			// connection
			// 
			this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
			this.connection.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "[Xsl_Insert]";
			this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlInsertCommand1.Connection = this.connection;
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
																									new System.Data.SqlClient.SqlParameter("@XslID", System.Data.SqlDbType.UniqueIdentifier, 16, "XslID"),
																									new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 200, "Name"),
																									new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 2000, "Comment"),
																									new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 8, "CreatedOn"),
																									new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"),
																									new System.Data.SqlClient.SqlParameter("@Binary", System.Data.SqlDbType.VarBinary, -1, "Binary")});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "[Xsl_Select]";
			this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand1.Connection = this.connection;
			this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null)});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "[Xsl_Update]";
			this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlUpdateCommand1.Connection = this.connection;
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
																									new System.Data.SqlClient.SqlParameter("@XslID", System.Data.SqlDbType.UniqueIdentifier, 16, "XslID"),
																									new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 200, "Name"),
																									new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 2000, "Comment"),
																									new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 8, "CreatedOn"),
																									new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"),
																									new System.Data.SqlClient.SqlParameter("@Binary", System.Data.SqlDbType.VarBinary, -1, "Binary"),
																									new System.Data.SqlClient.SqlParameter("@Original_XslID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "XslID", System.Data.DataRowVersion.Original, null)});
			// 
			// getXslByConsumerIDAdapter
			// 
			this.getXslByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand2;
			this.getXslByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																												new System.Data.Common.DataTableMapping("Table", "Xsl", new System.Data.Common.DataColumnMapping[] {
																																																		new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																		new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																		new System.Data.Common.DataColumnMapping("Comment", "Comment"),
																																																		new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
																																																		new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
																																																		new System.Data.Common.DataColumnMapping("Binary", "Binary")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "[Xsl_GetByConsumerID]";
			this.sqlSelectCommand2.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand2.Connection = this.connection;
			this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
																									new System.Data.SqlClient.SqlParameter("@consumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID")});
			// 
			// getXslByXslIDAdapter
			// 
			this.getXslByXslIDAdapter.SelectCommand = this.sqlSelectCommand3;
			this.getXslByXslIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											new System.Data.Common.DataTableMapping("Table", "Xsl", new System.Data.Common.DataColumnMapping[] {
																																																	new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																	new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																	new System.Data.Common.DataColumnMapping("Comment", "Comment"),
																																																	new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
																																																	new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
																																																	new System.Data.Common.DataColumnMapping("Binary", "Binary")})});
			// 
			// sqlSelectCommand3
			// 
			this.sqlSelectCommand3.CommandText = "[Xsl_GetByXslID]";
			this.sqlSelectCommand3.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand3.Connection = this.connection;
			this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
																									new System.Data.SqlClient.SqlParameter("@xslID", System.Data.SqlDbType.UniqueIdentifier, 16, "XslID")});
			// 
			// sqlSelectCommand4
			// 
			this.sqlSelectCommand4.CommandText = resources.GetString("sqlSelectCommand4.CommandText");
			this.sqlSelectCommand4.Connection = this.connection;
			this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 16, "DestinationSystemID")});
			// 
			// getXslByDestinationSystemIDAdapter
			// 
			this.getXslByDestinationSystemIDAdapter.SelectCommand = this.sqlSelectCommand4;
			this.getXslByDestinationSystemIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																														  new System.Data.Common.DataTableMapping("Table", "Xsl", new System.Data.Common.DataColumnMapping[] {
																																																				  new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																				  new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																				  new System.Data.Common.DataColumnMapping("Comment", "Comment"),
																																																				  new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
																																																				  new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
																																																				  new System.Data.Common.DataColumnMapping("Binary", "Binary")})});
			// 
			// sqlSelectCommand5
			// 
			this.sqlSelectCommand5.CommandText = resources.GetString("sqlSelectCommand5.CommandText");
			this.sqlSelectCommand5.Connection = this.connection;
			this.sqlSelectCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 16, "DestinationSystemID"),
																									new System.Data.SqlClient.SqlParameter("@templateID", System.Data.SqlDbType.UniqueIdentifier, 16, "TemplateID")});
			// 
			// getXslByDestinationSystemIDAndTemplateIDAdapter
			// 
			this.getXslByDestinationSystemIDAndTemplateIDAdapter.SelectCommand = this.sqlSelectCommand5;
			this.getXslByDestinationSystemIDAndTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																	   new System.Data.Common.DataTableMapping("Table", "Xsl", new System.Data.Common.DataColumnMapping[] {
																																																							   new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																							   new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																							   new System.Data.Common.DataColumnMapping("Comment", "Comment"),
																																																							   new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
																																																							   new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
																																																							   new System.Data.Common.DataColumnMapping("Binary", "Binary")})});
			// 
			// sqlSelectCommand6
			// 
			this.sqlSelectCommand6.CommandText = resources.GetString("sqlSelectCommand6.CommandText");
			this.sqlSelectCommand6.Connection = this.connection;
			this.sqlSelectCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@TemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "TemplateID")});
			// 
			// getXslByTemplateIDAdapter
			// 
			this.getXslByTemplateIDAdapter.SelectCommand = this.sqlSelectCommand6;
			this.getXslByTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																												new System.Data.Common.DataTableMapping("Table", "Xsl", new System.Data.Common.DataColumnMapping[] {
																																																		new System.Data.Common.DataColumnMapping("XslID", "XslID"),
																																																		new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																		new System.Data.Common.DataColumnMapping("Comment", "Comment"),
																																																		new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
																																																		new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
																																																		new System.Data.Common.DataColumnMapping("Binary", "Binary")})});
			
		}
		#endregion

		/// <summary>
		///		Saves the changes in the dataset through the stored procedures.
		/// </summary>
		public void Update(eDocumentDataSet ds)
		{
			xslAdapter.Update(ds);
		}
		/// <summary>
		///		Gets data from the database into a typed dataset
		///		using GetByConsumerID.
		/// </summary>
		public eDocumentDataSet GetByConsumerID(Guid consumerID)
		{
			eDocumentDataSet dataSet1 = new eDocumentDataSet();
			dataSet1.EnforceConstraints = false;
			this.getXslByConsumerIDAdapter.SelectCommand.Parameters["@consumerID"].Value = consumerID;
			this.getXslByConsumerIDAdapter.Fill(dataSet1);
			return dataSet1;
		}

		/// <summary>
		///		Gets data from the database into a typed dataset
		///		using GetByXslID.
		/// </summary>
		public eDocumentDataSet.XslRow GetByXslID(Guid xslID)
		{
			eDocumentDataSet dataSet1 = new eDocumentDataSet();
			dataSet1.EnforceConstraints = false;
			eDocumentDataSet.XslRow row = null;
			this.getXslByXslIDAdapter.SelectCommand.Parameters["@xslID"].Value = xslID;
			this.getXslByXslIDAdapter.Fill(dataSet1);
			if (dataSet1.Xsl.Count != 0)
			{
				row = dataSet1.Xsl[0];
			}
			return row;
		}


		public event System.Data.SqlClient.SqlRowUpdatingEventHandler RowInserting;
		public event System.Data.SqlClient.SqlRowUpdatingEventHandler RowUpdating;
		protected void OnRowInserting(System.Data.SqlClient.SqlRowUpdatingEventArgs e)
		{
			if (RowInserting != null)
			{
				RowInserting(this, e);
			}
		}
		protected void OnRowUpdating(System.Data.SqlClient.SqlRowUpdatingEventArgs e)
		{
			if (RowUpdating != null)
			{
				RowUpdating(this, e);
			}
		}
		protected void Adapter_RowUpdating(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
		{
			if (e.StatementType == System.Data.StatementType.Insert)
			{
				this.OnRowInserting(e);
			}
			if (e.StatementType == System.Data.StatementType.Update)
			{
				this.OnRowUpdating(e);
			}
		}
		public eDocumentDataSet GetByDestinationSystemID(Guid destinationSystemID)
		{
			eDocumentDataSet dataSet1 = new eDocumentDataSet();
			dataSet1.EnforceConstraints = false;
			this.getXslByDestinationSystemIDAdapter.SelectCommand.Parameters["@DestinationSystemID"].Value = destinationSystemID;
			this.getXslByDestinationSystemIDAdapter.Fill(dataSet1);
			return dataSet1;
		}
		public eDocumentDataSet GetByDestinationSystemIDAndTemplateID(Guid destinationSystemID, Guid templateID)
		{
			eDocumentDataSet dataSet1 = new eDocumentDataSet();
			dataSet1.EnforceConstraints = false;
			this.getXslByDestinationSystemIDAndTemplateIDAdapter.SelectCommand.Parameters["@DestinationSystemID"].Value = destinationSystemID;
			this.getXslByDestinationSystemIDAndTemplateIDAdapter.SelectCommand.Parameters["@templateID"].Value = templateID;
			this.getXslByDestinationSystemIDAndTemplateIDAdapter.Fill(dataSet1);
			return dataSet1;
		}
		public eDocumentDataSet GetByTemplateID(Guid templateID)
		{
			eDocumentDataSet dataSet1 = new eDocumentDataSet();
			dataSet1.EnforceConstraints = false;
			this.getXslByTemplateIDAdapter.SelectCommand.Parameters["@templateID"].Value = templateID;
			this.getXslByTemplateIDAdapter.Fill(dataSet1);
			return dataSet1;
		}
	}
}
