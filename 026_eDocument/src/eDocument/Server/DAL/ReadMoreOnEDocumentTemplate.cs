/*
 * Loads and saves the rows that attach read-more links to document templates, each with a sequence
 * and a section id and name, using the typed eDocumentDataSet. Each read builds a new dataset with
 * constraint checking off and fills its ReadMoreOnEDocumentTemplate table; an empty table means no
 * row matched. Update sends the changed rows of that same table back, with filter values taken
 * from each row's original version. Commands and connection live as long as the instance, so a
 * parameter value set by one call stays until the next.
 */
namespace eDocument.Server.DAL
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using eDocument.Server.Common;
	using eDocument.Server.Model;
	
	/// <summary>
	/// Data access component for the ReadMoreOnEDocumentTemplate table. Two adapters share one
	/// connection: one saves rows through the insert, update and delete stored procedures, the
	/// other reads rows for a single template. A link by its own id, or by template and link, is
	/// read by a parameterised query on the same connection.
	/// </summary>
	[global::System.ComponentModel.DesignerCategoryAttribute("Component")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
	public class ReadMoreOnEDocumentTemplate : System.ComponentModel.Component
	{
		private global::System.Data.SqlClient.SqlDataAdapter readMoreOnEDocumentTemplateAdapter;
		private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private global::System.Data.SqlClient.SqlConnection connection;
		private global::System.Data.SqlClient.SqlDataAdapter getReadMoreOnEDocumentTemplateByEDocumentTemplateIDAdapter;
		private global::System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private global::System.ComponentModel.Container components = null;
		/// <summary>
		/// Column list shared by the two queries built in this class; each appends its own WHERE
		/// clause, so a column added here reaches both.
		/// </summary>
		private const string Select = "SELECT ReadMoreOnEDocumentTemplateID, ReadMoreID, eDocumentTemplateID, Sequence, SectionID, SectionName FROM ReadMoreOnEDocumentTemplate";
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		public ReadMoreOnEDocumentTemplate(global::System.ComponentModel.IContainer container)
		{
			// Registers this component with the container so disposing the container disposes it
			// too.
			container.Add(this);
			this.InitializeComponent();
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		public ReadMoreOnEDocumentTemplate()
		{
			this.InitializeComponent();
			// InitializeComponent already sets the configured connection string; this constructor
			// sets it again. The container constructor keeps the string from
			// InitializeComponent.
			connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only when called from Dispose, not from a
			// finalizer; the base Component then finishes.
			if ((disposing == true))
			{
				if ((this.components != null))
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		private void InitializeComponent()
		{
			this.readMoreOnEDocumentTemplateAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
			this.connection = new global::System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
			this.getReadMoreOnEDocumentTemplateByEDocumentTemplateIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
			// 
			// readMoreOnEDocumentTemplateAdapter
			// 
			this.readMoreOnEDocumentTemplateAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.readMoreOnEDocumentTemplateAdapter.InsertCommand = this.sqlInsertCommand1;
			this.readMoreOnEDocumentTemplateAdapter.SelectCommand = this.sqlSelectCommand1;
			this.readMoreOnEDocumentTemplateAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "ReadMoreOnEDocumentTemplate", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("ReadMoreOnEDocumentTemplateID", "ReadMoreOnEDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("ReadMoreID", "ReadMoreID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
                        new global::System.Data.Common.DataColumnMapping("SectionID", "SectionID"),
                        new global::System.Data.Common.DataColumnMapping("SectionName", "SectionName")})});
			this.readMoreOnEDocumentTemplateAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "[ReadMoreOnEDocumentTemplate_Delete]";
			this.sqlDeleteCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
			this.sqlDeleteCommand1.Connection = this.connection;
			this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
			this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ReadMoreOnEDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReadMoreOnEDocumentTemplateID", global::System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ReadMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReadMoreID", global::System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_SectionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "SectionID", global::System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_SectionName", global::System.Data.SqlDbType.VarChar, 600, global::System.Data.ParameterDirection.Input, false, 0, 0, "SectionName", global::System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_Sequence", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "eDocumentTemplateID", global::System.Data.DataRowVersion.Original, null));
			// 
			// connection
			// 
			this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "[ReadMoreOnEDocumentTemplate_Insert]";
			this.sqlInsertCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
			this.sqlInsertCommand1.Connection = this.connection;
			this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
			this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReadMoreOnEDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ReadMoreOnEDocumentTemplateID"));
			this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReadMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ReadMoreID"));
			this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"));
			this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Sequence", global::System.Data.SqlDbType.Int, 4, "Sequence"));
			this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SectionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "SectionID"));
			this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SectionName", global::System.Data.SqlDbType.VarChar, 600, "SectionName"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "[ReadMoreOnEDocumentTemplate_Select]";
			this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand1.Connection = this.connection;
			this.sqlSelectCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "[ReadMoreOnEDocumentTemplate_Update]";
			this.sqlUpdateCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
			this.sqlUpdateCommand1.Connection = this.connection;
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReadMoreOnEDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ReadMoreOnEDocumentTemplateID"));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReadMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ReadMoreID"));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Sequence", global::System.Data.SqlDbType.Int, 4, "Sequence"));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SectionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "SectionID"));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SectionName", global::System.Data.SqlDbType.VarChar, 600, "SectionName"));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ReadMoreOnEDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReadMoreOnEDocumentTemplateID", global::System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ReadMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReadMoreID", global::System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_SectionID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "SectionID", global::System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_SectionName", global::System.Data.SqlDbType.VarChar, 600, global::System.Data.ParameterDirection.Input, false, 0, 0, "SectionName", global::System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_Sequence", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "eDocumentTemplateID", global::System.Data.DataRowVersion.Original, null));
			// 
			// getReadMoreOnEDocumentTemplateByEDocumentTemplateIDAdapter
			// 
			this.getReadMoreOnEDocumentTemplateByEDocumentTemplateIDAdapter.SelectCommand = this.sqlSelectCommand3;
			this.getReadMoreOnEDocumentTemplateByEDocumentTemplateIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "ReadMoreOnEDocumentTemplate", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("ReadMoreOnEDocumentTemplateID", "ReadMoreOnEDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("ReadMoreID", "ReadMoreID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
                        new global::System.Data.Common.DataColumnMapping("SectionID", "SectionID"),
                        new global::System.Data.Common.DataColumnMapping("SectionName", "SectionName")})});
			// 
			// sqlSelectCommand3
			// 
			this.sqlSelectCommand3.CommandText = "[ReadMoreOnEDocumentTemplate_GetByEDocumentTemplateID]";
			this.sqlSelectCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand3.Connection = this.connection;
			this.sqlSelectCommand3.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
			this.sqlSelectCommand3.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"));
		}
		#endregion
		
		/// <summary>
		/// Runs the command UPDATE on the database.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		public void Update(eDocumentDataSet ds)
		{
			// The adapter picks rows through its "Table" to "ReadMoreOnEDocumentTemplate" mapping
			// and, by each row's state, runs the insert procedure for added rows, the update
			// procedure for modified rows and the delete procedure for deleted rows; the Original_
			// parameters read each row's values as they were when loaded.
			this.readMoreOnEDocumentTemplateAdapter.Update(ds);
		}
		
		/// <summary>
		/// Returns the read-more links assigned to the given template.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		public eDocumentDataSet GetByEDocumentTemplateID(global::System.Guid eDocumentTemplateID)
		{
            eDocumentDataSet dataSet = new eDocumentDataSet();
            // Constraints are not checked while this single table is loaded.
            dataSet.EnforceConstraints = false;
            // The value is written onto the adapter's stored command, replacing whatever the
            // previous call left there.
            getReadMoreOnEDocumentTemplateByEDocumentTemplateIDAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = ((object)(eDocumentTemplateID));
			// Fill opens the shared connection if it is closed and closes it again afterwards.
			this.getReadMoreOnEDocumentTemplateByEDocumentTemplateIDAdapter.Fill(dataSet);
			return dataSet;
		}
         /// <summary>
         /// Returns the link rows whose own id matches, through a query built for this call instead
         /// of a stored procedure.
         /// </summary>
         public eDocumentDataSet GetByReadMoreOnEDocumentTemplateID(System.Guid readMoreOnEDocumentTemplateID)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            // The template's adapter selects by template, so the row is selected by its own id here.
            using (SqlDataAdapter adapter = new SqlDataAdapter(Select + " WHERE (ReadMoreOnEDocumentTemplateID = @readMoreOnEDocumentTemplateID)", connection))
            {
                // Without this mapping Fill would put the rows in a new table named "Table" and
                // leave the typed table empty.
                adapter.TableMappings.Add("Table", "ReadMoreOnEDocumentTemplate");
                // The id goes in as a typed parameter and is never spliced into the SQL text.
                adapter.SelectCommand.Parameters.Add("@readMoreOnEDocumentTemplateID", SqlDbType.UniqueIdentifier).Value = readMoreOnEDocumentTemplateID;
                adapter.Fill(dataSet);
            }
            return dataSet;
        }
		/// <summary>
		/// Returns only the rows that match both the template id and the read-more id, with the
		/// same table mapping and parameter handling as GetByReadMoreOnEDocumentTemplateID.
		/// </summary>
		public eDocumentDataSet GetByReadMoreAndPriroRoTemplateIDOnEDocumentTemplateID(System.Guid eDocumentTemplateID, System.Guid readMoreID)
		{
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            using (SqlDataAdapter adapter = new SqlDataAdapter(Select + " WHERE (eDocumentTemplateID = @eDocumentTemplateID) AND (ReadMoreID = @readMoreID)", connection))
            {
                adapter.TableMappings.Add("Table", "ReadMoreOnEDocumentTemplate");
                adapter.SelectCommand.Parameters.Add("@eDocumentTemplateID", SqlDbType.UniqueIdentifier).Value = eDocumentTemplateID;
                adapter.SelectCommand.Parameters.Add("@readMoreID", SqlDbType.UniqueIdentifier).Value = readMoreID;
                adapter.Fill(dataSet);
            }
			return dataSet;
		}
	}
}
