/*
 * Reads and saves template version rows for an eDocumentDataSet through ADO.NET data adapters that
 * all share one SqlConnection. A single adapter carries the insert, update and delete commands
 * used to save changes. Four other read-only adapters each fill a new dataset, looked up by
 * version ID, template ID, template ID plus version number, or template ID with a publish date.
 * The lookups by instance ID and by reference number first fetch the instance row through
 * eDocumentInstance, then reuse the version ID lookup.
 */
#pragma warning disable 1591

namespace eDocument.Server.DAL
{
	
	
    public class eDocumentTemplateVersion : eDocument.Server.DAL.BaseComponent
    {
		
		/// <summary>
		/// Every command built in InitializeComponent points at this one connection, so its
		/// connection string applies to all queries and saves.
		/// </summary>
		private global::System.Data.SqlClient.SqlConnection connection;
		
		private global::System.Data.SqlClient.SqlDataAdapter eDocumentTemplateVersionAdapter;

        private System.Data.SqlClient.SqlDataAdapter getEDocumentTemplateVersionByEDocumentTemplateIDAdapter;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;

        private System.Data.SqlClient.SqlDataAdapter getEDocumentTemplateVersionByEDocumentTemplateVersionIDAdapter;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;

		private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;

		private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

		private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		
		private global::System.Data.SqlClient.SqlDataAdapter getByTemplateIdAndVersion;
		
		private global::System.Data.SqlClient.SqlCommand sqlCommand1;
		
		private global::System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		
		private global::System.Data.SqlClient.SqlDataAdapter GetByTemplateIdAndPublishDateNotNull;

		private global::System.ComponentModel.Container components = null;
		
		public eDocumentTemplateVersion(global::System.ComponentModel.IContainer container)
		{
			// Registering with the container lets the container's disposal also dispose this
			// component.
			container.Add(this);
			this.InitializeComponent();
			// This must run after InitializeComponent, which assigns its own literal connection
			// string; the configured value replaces it.
			connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}
		
		public eDocumentTemplateVersion()
		{
			this.InitializeComponent();
            connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}
		
		protected override void Dispose(bool disposing)
		{
			if ((disposing == true))
			{
				if ((this.components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
        /// <summary>
        /// The insert, update and main select texts are loaded from the class resources. The delete
        /// command calls a stored procedure instead.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eDocumentTemplateVersion));
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.eDocumentTemplateVersionAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getEDocumentTemplateVersionByEDocumentTemplateIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.getEDocumentTemplateVersionByEDocumentTemplateVersionIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getByTemplateIdAndVersion = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand4 = new global::System.Data.SqlClient.SqlCommand();
            this.GetByTemplateIdAndPublishDateNotNull = new global::System.Data.SqlClient.SqlDataAdapter();
            // 
            // connection
            // 
            this.connection.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=T" +
                "rue";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // eDocumentTemplateVersionAdapter
            // 
            this.eDocumentTemplateVersionAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.eDocumentTemplateVersionAdapter.InsertCommand = this.sqlInsertCommand1;
            this.eDocumentTemplateVersionAdapter.SelectCommand = this.sqlSelectCommand1;
            this.eDocumentTemplateVersionAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "eDocumentTemplateVersion", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("MergeWithXftTemplateVersionID", "MergeWithXftTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new global::System.Data.Common.DataColumnMapping("Version", "Version"),
                        new global::System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new global::System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new global::System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new global::System.Data.Common.DataColumnMapping("PublishDate", "PublishDate"),
                        new global::System.Data.Common.DataColumnMapping("IsDraft", "IsDraft")})});
            this.eDocumentTemplateVersionAdapter.UpdateCommand = this.sqlUpdateCommand1;
            this.eDocumentTemplateVersionAdapter.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.Adapter_RowUpdated);
            this.eDocumentTemplateVersionAdapter.RowUpdating += new System.Data.SqlClient.SqlRowUpdatingEventHandler(this.Adapter_RowUpdating);
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[eDocumentTemplateVersion_Delete]";
            this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
            new global::System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateVersionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "eDocumentTemplateVersionID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateVersionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateVersionID"),
            new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"),
            new global::System.Data.SqlClient.SqlParameter("@CreatedOn", global::System.Data.SqlDbType.DateTime, 8, "CreatedOn"),
            new global::System.Data.SqlClient.SqlParameter("@MergeWithXftTemplateVersionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "MergeWithXftTemplateVersionID"),
            new global::System.Data.SqlClient.SqlParameter("@Comment", global::System.Data.SqlDbType.VarChar, 1000, "Comment"),
            new global::System.Data.SqlClient.SqlParameter("@Version", global::System.Data.SqlDbType.Float, 8, "Version"),
            new global::System.Data.SqlClient.SqlParameter("@Binary", global::System.Data.SqlDbType.VarBinary, -1, "Binary"),
            new global::System.Data.SqlClient.SqlParameter("@SignMode", global::System.Data.SqlDbType.Int, 4, "SignMode"),
            new global::System.Data.SqlClient.SqlParameter("@SignObject", global::System.Data.SqlDbType.Int, 4, "SignObject"),
            new global::System.Data.SqlClient.SqlParameter("@PublishDate", global::System.Data.SqlDbType.DateTime, 8, "PublishDate")});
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
            new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateVersionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateVersionID"),
            new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"),
            new global::System.Data.SqlClient.SqlParameter("@CreatedOn", global::System.Data.SqlDbType.DateTime, 8, "CreatedOn"),
            new global::System.Data.SqlClient.SqlParameter("@MergeWithXftTemplateVersionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "MergeWithXftTemplateVersionID"),
            new global::System.Data.SqlClient.SqlParameter("@Comment", global::System.Data.SqlDbType.VarChar, 1000, "Comment"),
            new global::System.Data.SqlClient.SqlParameter("@Version", global::System.Data.SqlDbType.Float, 8, "Version"),
            new global::System.Data.SqlClient.SqlParameter("@Binary", global::System.Data.SqlDbType.VarBinary, -1, "Binary"),
            new global::System.Data.SqlClient.SqlParameter("@SignMode", global::System.Data.SqlDbType.Int, 4, "SignMode"),
            new global::System.Data.SqlClient.SqlParameter("@SignObject", global::System.Data.SqlDbType.Int, 4, "SignObject"),
            new global::System.Data.SqlClient.SqlParameter("@PublishDate", global::System.Data.SqlDbType.DateTime, 8, "PublishDate"),
            new global::System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateVersionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "eDocumentTemplateVersionID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // getEDocumentTemplateVersionByEDocumentTemplateIDAdapter
            // 
            this.getEDocumentTemplateVersionByEDocumentTemplateIDAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getEDocumentTemplateVersionByEDocumentTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "eDocumentTemplateVersion", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("MergeWithXftTemplateVersionID", "MergeWithXftTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new global::System.Data.Common.DataColumnMapping("Version", "Version"),
                        new global::System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new global::System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new global::System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new global::System.Data.Common.DataColumnMapping("PublishDate", "PublishDate"),
                        new global::System.Data.Common.DataColumnMapping("IsDraft", "IsDraft")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = resources.GetString("sqlSelectCommand3.CommandText");
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // getEDocumentTemplateVersionByEDocumentTemplateVersionIDAdapter
            // 
            this.getEDocumentTemplateVersionByEDocumentTemplateVersionIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getEDocumentTemplateVersionByEDocumentTemplateVersionIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "eDocumentTemplateVersion", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("MergeWithXftTemplateVersionID", "MergeWithXftTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new global::System.Data.Common.DataColumnMapping("Version", "Version"),
                        new global::System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new global::System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new global::System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new global::System.Data.Common.DataColumnMapping("PublishDate", "PublishDate"),
                        new global::System.Data.Common.DataColumnMapping("IsDraft", "IsDraft")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateVersionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateVersionID")});
            // 
            // getByTemplateIdAndVersion
            // 
            this.getByTemplateIdAndVersion.SelectCommand = this.sqlCommand1;
            this.getByTemplateIdAndVersion.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "eDocumentTemplateVersion", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("MergeWithXftTemplateVersionID", "MergeWithXftTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new global::System.Data.Common.DataColumnMapping("Version", "Version"),
                        new global::System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new global::System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new global::System.Data.Common.DataColumnMapping("SignObject", "SignObject")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = @"SELECT     eDocumentTemplateVersion.*
FROM         eDocumentTemplateVersion
WHERE     (eDocumentTemplateID = @templateId) AND (Version = @version)";
            this.sqlCommand1.Connection = this.connection;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@templateId", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"),
            new global::System.Data.SqlClient.SqlParameter("@version", global::System.Data.SqlDbType.Float, 8, "Version")});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = resources.GetString("sqlSelectCommand4.CommandText");
            this.sqlSelectCommand4.Connection = this.connection;
            this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@templateId", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // GetByTemplateIdAndPublishDateNotNull
            // 
            this.GetByTemplateIdAndPublishDateNotNull.SelectCommand = this.sqlSelectCommand4;
            this.GetByTemplateIdAndPublishDateNotNull.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "eDocumentTemplateVersion", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new global::System.Data.Common.DataColumnMapping("MergeWithXftTemplateVersionID", "MergeWithXftTemplateVersionID"),
                        new global::System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new global::System.Data.Common.DataColumnMapping("Version", "Version"),
                        new global::System.Data.Common.DataColumnMapping("Binary", "Binary"),
                        new global::System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new global::System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new global::System.Data.Common.DataColumnMapping("PublishDate", "PublishDate"),
                        new global::System.Data.Common.DataColumnMapping("IsDraft", "IsDraft")})});
        }
		
		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
            // Update sends each changed row through the mapped table. The update and delete
            // commands match on the Original_ key, which is read from the row's original version,
            // so a row whose key was edited still targets its stored record.
            this.eDocumentTemplateVersionAdapter.Update(ds);
		}

		public eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateVersionRow GetByEDocumentTemplateVersionID(global::System.Guid eDocumentTemplateVersionID)
		{
			eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
            // Constraints are off because only this one table is filled, and relations to tables
            // left empty could otherwise fail the load.
            dataSet.EnforceConstraints = false;

            eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateVersionRow row = null;
            this.getEDocumentTemplateVersionByEDocumentTemplateVersionIDAdapter.SelectCommand.Parameters["@eDocumentTemplateVersionID"].Value = eDocumentTemplateVersionID;
            this.getEDocumentTemplateVersionByEDocumentTemplateVersionIDAdapter.Fill(dataSet);
            // No match returns null. With several matches, only the first is returned.
            if (dataSet.eDocumentTemplateVersion.Count > 0)
            {
                row = dataSet.eDocumentTemplateVersion[0];
            }
			return row;
		}

        public eDocument.Server.Model.eDocumentDataSet GetByEDocumentTemplateID(System.Guid eDocumentTemplateID)
        {
            eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            // The value is set on the shared parameter object, so it stays in place until the next
            // call overwrites it.
            this.getEDocumentTemplateVersionByEDocumentTemplateIDAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = eDocumentTemplateID;
            this.getEDocumentTemplateVersionByEDocumentTemplateIDAdapter.Fill(dataSet);
            return dataSet;
        }

        
        public eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateVersionRow GetByEDocumentTemplateIDAndVersionNumber(global::System.Guid eDocumentTemplateID, int version)
        {
            eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByTemplateIdAndVersion.SelectCommand.Parameters["@templateId"].Value = eDocumentTemplateID;
            // The int is sent to a Float parameter, so version 3 matches a stored Version of 3.0.
            // A fractional version such as 2.5 cannot be requested through this method.
            this.getByTemplateIdAndVersion.SelectCommand.Parameters["@version"].Value = version;
            this.getByTemplateIdAndVersion.Fill(dataSet);
            eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateVersionRow row = null;
			// As with the version ID lookup, no match yields null and only the first match is
			// returned.
			if ((dataSet.eDocumentTemplateVersion.Count > 0)) row = dataSet.eDocumentTemplateVersion[0];
			return row;
		}
		
		public eDocument.Server.Model.eDocumentDataSet GetByEDocumentTemplateIDAndPublishDateNotNull(global::System.Guid eDocumentTemplateID)
		{
			eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
			this.GetByTemplateIdAndPublishDateNotNull.SelectCommand.Parameters["@templateId"].Value = eDocumentTemplateID;
			// Returns the dataset even when it is empty; callers check the table's row count.
			this.GetByTemplateIdAndPublishDateNotNull.Fill(dataSet);
			return dataSet;
		}

        /// <summary>
        ///  liefert die Fassung die zu einer Instance gehört
        /// </summary>
        /// <param name="instanceId">die EDocumentInstanceID</param>
        /// <returns>die Vorlagenfassung</returns>
        public eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateVersionRow GetByInstanceId(System.Guid instanceId)
        {
            // Takes two database round trips, using a new instance DAL object each call; a missing
            // instance returns null before the second query.
            eDocument.Server.Model.eDocumentDataSet.eDocumentInstanceRow instanceRow = new eDocument.Server.DAL.eDocumentInstance().GetByEDocumentInstanceID(instanceId);
            if (instanceRow == null) return null; else return GetByEDocumentTemplateVersionID(instanceRow.eDocumentTemplateVersionID);
        }

        public eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateVersionRow GetByRefId(string referenceNumber)
        {
            // Works like GetByInstanceId, but resolves the instance by its reference number; an
            // unknown number returns null.
            eDocument.Server.Model.eDocumentDataSet.eDocumentInstanceRow instanceRow = new eDocument.Server.DAL.eDocumentInstance().GetByReferenceNumber(referenceNumber);
            if (instanceRow == null) return null; else return GetByEDocumentTemplateVersionID(instanceRow.eDocumentTemplateVersionID);
        }
    }
}

#pragma warning restore 1591
